// Stand-in for the EasyTouch joystick event that the controls receive.
using UnityEngine;

public class MovingJoystick
{
	public Vector2 joystickAxis;
}
