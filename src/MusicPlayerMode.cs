/*
 * Chooses random (0) or normal, in-order (1) music playback.
 */
using UnityEngine;

public enum MusicPlayerMode {
	RandomPlay = 0,
	NormalPlay = 1
}
