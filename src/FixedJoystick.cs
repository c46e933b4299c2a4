/// <summary>
/// Uses Joystick unchanged, adding no members or overrides of its own.
/// </summary>
public class FixedJoystick : Joystick
{

}
