// Stand-in for the Unity engine: plain objects, nothing rendered.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>
        /// Destroy here only detaches the GameObject's transform from its parent and throws for a
        /// component, unlike Unity, which destroys either kind of object at the end of the frame.
        /// </summary>
        public static void Destroy(Object obj)
        {
            ((GameObject)obj).transform.SetParent(null);
        }
    }

    public class GameObject : Object
    {
        public Transform transform;
        List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform => gameObject.transform;
    }

    public class MonoBehaviour : Component
    {
    }

    public class Transform : Component
    {
        public Vector3 localPosition;
        public Vector3 localScale;
        public Quaternion localRotation;
        Transform parent;
        List<Transform> children = new List<Transform>();

        public void SetParent(Transform parent)
        {
            this.parent?.children.Remove(this);
            this.parent = parent;
            parent?.children.Add(this);
        }

        public Transform Find(string name) => children.Find(child => child.gameObject.name == name);
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    public struct Quaternion
    {
        public Quaternion(float x, float y, float z, float w)
        {
        }
    }

    public class Texture2D : Object
    {
        public byte[] data;

        public Texture2D(int width, int height)
        {
        }

        public void LoadImage(byte[] data)
        {
            this.data = data;
        }
    }

    public class Sprite : Object
    {
        public Texture2D texture;
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
    }

    public static class Input
    {
        public static Vector3 mousePosition;
        public static int? buttonDown;

        /// <summary>
        /// This stays true for as long as buttonDown holds the button, unlike Unity, which reports
        /// a press only in the frame it happened.
        /// </summary>
        public static bool GetMouseButtonDown(int button) => buttonDown == button;
    }

    public class Camera
    {
        public static Camera main = new Camera();

        public Ray ScreenPointToRay(Vector3 position) => new Ray { origin = position };
    }

    public struct Ray
    {
        public Vector3 origin;
    }

    public class Collider2D : Component
    {
        public Collider2D()
        {
            Physics2D.colliders.Add(this);
        }
    }

    public struct RaycastHit2D
    {
        public Collider2D collider;
    }

    public static class Mathf
    {
        public const float Infinity = float.PositiveInfinity;
    }

    public static class Physics2D
    {
        internal static List<Collider2D> colliders = new List<Collider2D>();

        /// <summary>
        /// This ignores the distance and the ray's direction, and hits every collider within 0.5 of
        /// the origin in x and y. Unity intersects a real ray, and its ScreenPointToRay projects
        /// through the camera rather than copying the screen point.
        /// </summary>
        public static RaycastHit2D[] GetRayIntersectionAll(Ray ray, float distance) => colliders
            .Where(collider => Math.Abs(collider.transform.localPosition.x - ray.origin.x) <= 0.5f && Math.Abs(collider.transform.localPosition.y - ray.origin.y) <= 0.5f)
            .Select(collider => new RaycastHit2D { collider = collider }).ToArray();
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }

    public static class SceneManager
    {
        static Scene activeScene;

        public static Scene GetActiveScene() => activeScene;

        public static void LoadScene(string sceneName)
        {
            activeScene.name = sceneName;
            Physics2D.colliders.Clear();
        }
    }
}
