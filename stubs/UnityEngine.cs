// Stand-in for the Unity engine: only what src/, example/ and tests/ call.
using System.Reflection;
using N = System.Numerics;

namespace UnityEngine;

public class Component
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
    public bool CompareTag(string tag) => gameObject.tag == tag;
}

public class MonoBehaviour : Component
{
    public bool enabled = true;
}

public class Transform
{
    public Vector3 position, localScale = Vector3.one;
}

public class Collider : Component { }

public class Renderer : Component
{
    public Material material = new();
}

public class SkinnedMeshRenderer : Renderer { }

public class Texture { }

public class Material
{
    public readonly Dictionary<string, Vector2> scales = new(), offsets = new();
    public readonly Dictionary<string, Matrix4x4> matrices = new();
    public void SetTextureScale(string name, Vector2 value) => scales[name] = value;
    public void SetTextureOffset(string name, Vector2 value) => offsets[name] = value;
    public void SetMatrix(string name, Matrix4x4 value) => matrices[name] = value;
}

public class GameObject
{
    public static readonly List<GameObject> Scene = new();
    readonly List<Component> components = new();
    public string tag = "Untagged";
    public bool activeSelf = true;
    public Transform transform = new();

    public GameObject() => Scene.Add(this);
    public void SetActive(bool value) => activeSelf = value;
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public T AddComponent<T>() where T : Component, new()
    {
        // Unity runs a new component's Awake at once, but this stub runs nothing when a component
        // is added.
        T component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    public void SendMessage(string methodName)
    {
        // This stub skips a component without the method silently, whereas Unity's SendMessage
        // with its default options logs an error when no component receives the call.
        foreach (Component c in components)
            c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(c, null);
    }
}

// Looks down z without perspective: a screen point is a world x and y.
public class Camera : Component
{
    public static Camera main;
    public Ray ScreenPointToRay(Vector3 point) => new Ray { origin = point };
}

public struct Ray
{
    public Vector3 origin;
}

public struct RaycastHit
{
    public Collider collider;
}

public static class Physics
{
    public static bool Raycast(Ray ray, out RaycastHit hit)
    {
        // This stub treats colliders as x-y boxes of localScale around position, and the first
        // active one in creation order wins, whereas Unity reports the nearest hit.
        hit = new RaycastHit
        {
            collider = GameObject.Scene.Where(o => o.activeSelf).Select(o => o.GetComponent<Collider>()).FirstOrDefault(c => c != null
                && Math.Abs(ray.origin.x - c.transform.position.x) <= c.transform.localScale.x / 2
                && Math.Abs(ray.origin.y - c.transform.position.y) <= c.transform.localScale.y / 2)
        };
        return hit.collider != null;
    }
}

public static class Input
{
    public static Vector3 mousePosition;
    public static bool leftButtonDown, leftButtonUp;
    public static bool GetMouseButtonDown(int button) => button == 0 && leftButtonDown;
    public static bool GetMouseButtonUp(int button) => button == 0 && leftButtonUp;
}

public struct Vector2
{
    public float x, y;
    public Vector2(float x, float y) { this.x = x; this.y = y; }
    public override string ToString() => $"({x:0.####}, {y:0.####})";
}

public struct Vector3
{
    public float x, y, z;
    public static Vector3 zero => default;
    public static Vector3 one => new Vector3(1, 1, 1);
    public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    public override string ToString() => $"({x:0.####}, {y:0.####}, {z:0.####})";
}

public struct Quaternion
{
    const float Radians = MathF.PI / 180;
    internal N.Quaternion q;
    public static Quaternion Euler(float x, float y, float z) => new Quaternion { q = N.Quaternion.CreateFromYawPitchRoll(y * Radians, x * Radians, z * Radians) };
}

// Unity's matrices act on column vectors: m[row, column] is the transpose of System.Numerics'.
public struct Matrix4x4
{
    N.Matrix4x4 m;
    public float this[int row, int column] => m[column, row];
    public static Matrix4x4 TRS(Vector3 pos, Quaternion q, Vector3 s) => new Matrix4x4
    {
        m = N.Matrix4x4.CreateScale(s.x, s.y, s.z) * N.Matrix4x4.CreateFromQuaternion(q.q) * N.Matrix4x4.CreateTranslation(pos.x, pos.y, pos.z)
    };
}
