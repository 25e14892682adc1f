using UnityEngine;

/// <summary>
/// OneSide is 0, so an uninitialized field defaults to it.
/// </summary>
public enum SwitchType {
	OneSide, 
	BothSides
}
