// Stand-in for the EasyTouch asset's joystick: a joystick area of fixed size at the screen's lower left.
using UnityEngine;

public class EasyJoystick : MonoBehaviour
{
    public Rect GetRealRect() { return new Rect(0, 0, 240, 240); }
}
