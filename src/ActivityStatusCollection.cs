/*
 * Lists three activity states: idle, moving and pushing.
 */
using UnityEngine;

public enum ActivityStatusCollection  {
	Idle,
	Move,
	Push
}
