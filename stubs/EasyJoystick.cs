// Stand-in for the on-screen joystick asset: holds the value that the player's touch gives it.
using UnityEngine;

public class EasyJoystick : MonoBehaviour
{
    public Vector2 JoystickValue;
}
