/// <summary>
/// Lists seven touch-control states, covering waiting for touches, moving, zooming and rotating.
/// </summary>
[System.Serializable]
public enum ControlState {
	WaitingForFirstTouch = 0,
	WaitingForSecondTouch = 1,
	MovingCharacter = 2,
	WaitingForMovement = 3,
	ZoomingCamera = 4,
	RotatingCamera = 5,
	WaitingForNoFingers = 6
}
