// Stand-in for Unity's 2D rendering, physics and asset loading (Sprite, SpriteRenderer,
// RectTransform, Camera, Collider2D, PolygonCollider2D, Resources): nothing is drawn; colliders
// are circles of a radius that the scene sets.
namespace UnityEngine
{
    public class Sprite : Object
    {
    }

    public class SpriteRenderer : Behaviour
    {
        public Sprite sprite;
        public Color color = new Color(1, 1, 1);
    }

    public class RectTransform : Component
    {
        public Vector2 sizeDelta;
    }

    public class Camera : Behaviour
    {
        /// <summary>The camera of the object tagged MainCamera.</summary>
        public static Camera main
        {
            get
            {
                GameObject g = GameObject.FindGameObjectWithTag("MainCamera");
                return g == null ? null : g.GetComponent<Camera>();
            }
        }
    }

    public class Collider2D : Behaviour
    {
        public float radius = 0.5f;
    }

    public class PolygonCollider2D : Collider2D
    {
    }

    public static class Resources
    {
        /// <summary>A blank placeholder named after the path.</summary>
        public static T Load<T>(string path) where T : Object, new()
        {
            return new T { name = path };
        }
    }
}
