// Stand-in for the Unity engine, not the engine itself: touches, the camera that maps them into
// the world, and 2D colliders that a touch hits.
using System;
using System.Linq;

namespace UnityEngine
{
    public enum TouchPhase
    {
        Began
    }

    public struct Touch
    {
        public TouchPhase phase;
        public Vector2 position;
    }

    public static class Input
    {
        public static int touchCount => Engine.touches.Length;

        public static Touch GetTouch(int index) => Engine.touches[index];
    }

    public class Camera : Component
    {
        public float orthographicSize = 5f;
        public float aspect = 16f / 9f;

        /// <summary>
        /// The fixed screen, in pixels, that touches are given in.
        /// </summary>
        public int pixelWidth => 1280;
        public int pixelHeight => 720;

        public static Camera main => Engine.scene.Where(g => g.activeSelf).Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null);

        public Vector3 ScreenToWorldPoint(Vector3 pixel)
        {
            return new Vector3(transform.position.x + (pixel.x / pixelWidth - 0.5f) * 2f * orthographicSize * aspect,
                transform.position.y + (pixel.y / pixelHeight - 0.5f) * 2f * orthographicSize, pixel.z);
        }

        public Vector3 WorldToScreenPoint(Vector3 point)
        {
            return new Vector3((0.5f + (point.x - transform.position.x) / (2f * orthographicSize * aspect)) * pixelWidth,
                (0.5f + (point.y - transform.position.y) / (2f * orthographicSize)) * pixelHeight, point.z);
        }
    }

    public class BoxCollider2D : Component
    {
        public Vector2 size = new Vector2(1f, 1f);

        internal bool Holds(Vector2 point)
        {
            return Math.Abs(point.x - transform.position.x) <= size.x / 2f && Math.Abs(point.y - transform.position.y) <= size.y / 2f;
        }
    }

    public struct RaycastHit2D
    {
        public BoxCollider2D collider;
        public Transform transform => collider?.transform;
    }

    public static class Physics2D
    {
        /// <summary>
        /// Only the zero-direction ray that the scripts cast: it hits the first active collider
        /// whose box holds the point, else nothing (a null collider).
        /// </summary>
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction)
        {
            return new RaycastHit2D
            {
                collider = Engine.scene.Where(g => g.activeSelf).Select(g => g.GetComponent<BoxCollider2D>())
                    .FirstOrDefault(c => c != null && c.Holds(origin))
            };
        }
    }
}
