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

/// <summary>
/// The on-screen stick: a drag makes the input the finger's offset from the base's centre over the
/// base's radius, and release sets it back to zero.
/// </summary>
public class Joystick : MonoBehaviour, IPointerDownHandler, IDragHandler, IPointerUpHandler
{
    public RectTransform background;
    public RectTransform handle;
    public float handleRange = 1;
    public float deadZone = 0;
    public AxisOptions axisOptions = AxisOptions.Both;
    protected Vector2 input = Vector2.zero;

    public float Horizontal { get { return input.x; } }
    public float Vertical { get { return input.y; } }

    protected virtual void Start()
    {
        handle.anchoredPosition = Vector2.zero;
    }

    public virtual void OnPointerDown(PointerEventData eventData)
    {
        OnDrag(eventData);
    }

    public void OnDrag(PointerEventData eventData)
    {
        Vector2 radius = background.sizeDelta / 2;
        input = (eventData.position - background.anchoredPosition) / radius;
        // Keeps only the axis that axisOptions names.
        if (axisOptions == AxisOptions.Horizontal)
        {
            input = new Vector2(input.x, 0);
        }
        if (axisOptions == AxisOptions.Vertical)
        {
            input = new Vector2(0, input.y);
        }
        HandleInput(input.magnitude, input.normalized, radius, null);
        handle.anchoredPosition = input * radius * handleRange;
    }

    protected virtual void HandleInput(float magnitude, Vector2 normalised, Vector2 radius, Camera cam)
    {
        if (magnitude <= deadZone)
        {
            input = Vector2.zero;
        }
        else if (magnitude > 1)
        {
            input = normalised;
        }
    }

    public virtual void OnPointerUp(PointerEventData eventData)
    {
        input = Vector2.zero;
        handle.anchoredPosition = Vector2.zero;
    }

    protected Vector2 ScreenPointToAnchoredPosition(Vector2 screenPosition)
    {
        // Anchored positions are screen pixels on the stand-in's single canvas.
        return screenPosition;
    }
}
