using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
/// <summary>
/// Placement modes for the on-screen stick.
/// </summary>
public enum JoystickType { Fixed, Floating, Dynamic }
/// <summary>
/// Which input axes the stick reports.
/// </summary>
public enum AxisOptions { Both, Horizontal, Vertical }
