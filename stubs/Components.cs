// Stand-in for the Unity engine's built-in components and immediate-mode GUI (UnityEngine and
// UnityEngine.UI): rendering, sound and the GUI hold their state and draw nothing; 2D physics has
// only the colliders and rigidbodies that Engine's fixed step moves and tests for overlaps.
using System;

namespace UnityEngine
{
    public class Camera : Component
    {
        public static Camera main => FindObjectOfType<Camera>();
    }

    public class Texture : Object { }
    public class Sprite : Object { }

    public class Renderer : Component
    {
        public int sortingOrder;
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
    }

    public class ParticleSystem : Component { }

    public class GUITexture : Component
    {
        public Texture texture;
        public Rect pixelInset;

        /// <summary>Hit on the rectangle at the transform's x, y as fractions of the screen plus pixelInset.</summary>
        public bool HitTest(Vector3 screenPosition)
        {
            Vector3 at = transform.position;
            return new Rect(at.x * Screen.width + pixelInset.x, at.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height)
                .Contains(screenPosition);
        }
    }

    public class GUIText : Component
    {
        public string text = "";
        public int fontSize;
    }

    public class AudioSource : Component
    {
        public float volume = 1f;
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    public class HingeJoint2D : Component { }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
    }

    public class Collider2D : Component
    {
        public bool isTrigger;
        internal virtual Vector2 extent => Vector2.zero;

        public Rigidbody2D attachedRigidbody
        {
            get
            {
                for (Transform t = transform; t != null; t = t.parent)
                    if (t.GetComponent<Rigidbody2D>() != null) return t.GetComponent<Rigidbody2D>();
                return null;
            }
        }

        internal bool Overlaps(Collider2D other)
        {
            Vector3 a = transform.position, b = other.transform.position;
            return Math.Abs(a.x - b.x) * 2f < extent.x + other.extent.x && Math.Abs(a.y - b.y) * 2f < extent.y + other.extent.y;
        }
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1f, 1f);
        internal override Vector2 extent => size;
    }

    public class GUIStyleState
    {
        public Color textColor;
    }

    public class GUIStyle
    {
        public int fontSize;
        public bool wordWrap;
        public GUIStyleState normal = new GUIStyleState();
    }

    /// <summary>Draws nothing; the labels of a frame are kept in Engine.labels for the host.</summary>
    public static class GUI
    {
        public static void DrawTexture(Rect position, Texture image) { }
        public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect) => scrollPosition;
        public static void EndScrollView() { }
        public static void Label(Rect position, string text, GUIStyle style) => Engine.labels.Add(text);
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
        public int fontSize;
    }

    /// <summary>A uGUI button: pressing it calls its onClick.</summary>
    public class Button : Component
    {
        public Action onClick;
    }
}
