/*
 * Names six fish kinds with explicit values from 0 to 5.
 */
using UnityEngine;

public enum Fishes {
	Fish1 = 0,
	Fish2 = 1,
	Fish3 = 2,
	Fish4 = 3,
	Fish5 = 4,
	Fish6 = 5
}
