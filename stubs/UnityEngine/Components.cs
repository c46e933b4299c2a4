// A stand-in for the Unity engine, not the engine itself: the components the scripts use, without rendering.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    // Its velocity moves its transform each frame; there is no gravity.
    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
    }

    public enum ForceMode { VelocityChange }

    public class Rigidbody : Component
    {
        public Vector3 velocity;

        public void AddForce(Vector3 force, ForceMode mode)
        {
            velocity += force;
        }
    }

    // A box of `size` around its transform's position.
    public class Collider2D : Component
    {
        public Vector2 size = new Vector2(1, 1);
        public bool isTrigger;

        internal bool Overlaps(Collider2D other)
        {
            Vector3 a = transform.position;
            Vector3 b = other.transform.position;
            return Math.Abs(a.x - b.x) < (size.x + other.size.x) / 2 && Math.Abs(a.y - b.y) < (size.y + other.size.y) / 2;
        }
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
        public bool flipX;
    }

    // Keeps the parameters that are set; there are no animations.
    public class Animator : Component
    {
        private Dictionary<string, object> parameters;

        public void SetFloat(string name, float value)
        {
            Set(name, value);
        }

        public void SetBool(string name, bool value)
        {
            Set(name, value);
        }

        public bool GetBool(string name)
        {
            return parameters != null && parameters.TryGetValue(name, out object v) && (bool)v;
        }

        private void Set(string name, object value)
        {
            // Made on first use, so each copy of a prefab keeps its own.
            parameters = parameters ?? new Dictionary<string, object>();
            parameters[name] = value;
        }
    }

    // Anchored positions are screen pixels here: one canvas at the screen's origin, at scale 1.
    public class RectTransform : Component
    {
        public Vector2 anchoredPosition;
        public Vector2 sizeDelta;
    }

    public class Camera : Component
    {
    }

    // A blank placeholder: there is no art.
    public class Sprite : Object
    {
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }

    public class Slider : Component
    {
        public float value;
    }

    public class Image : Component
    {
        public Sprite sprite;
    }

    public class Button : Component
    {
        public Image image;
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData
    {
        public Vector2 position;
    }

    public interface IPointerDownHandler
    {
        void OnPointerDown(PointerEventData eventData);
    }

    public interface IDragHandler
    {
        void OnDrag(PointerEventData eventData);
    }

    public interface IPointerUpHandler
    {
        void OnPointerUp(PointerEventData eventData);
    }
}
