// Stand-in for the Unity engine: only the members that ShakeTransform uses.
global using Vector3 = System.Numerics.Vector3;
using System.Reflection;

namespace UnityEngine;

public class MonoBehaviour
{
    public Transform transform = new();
    private bool isEnabled;

    public bool enabled
    {
        get => isEnabled;
        set
        {
            bool enabling = value && !isEnabled;
            isEnabled = value;
            if (enabling)
            {
                SendMessage("OnEnable");
            }
        }
    }

    public void SendMessage(string methodName)
    {
        // Finds only non-public methods and throws when none matches, unlike Unity, which also
        // calls public ones and logs a missing receiver.
        GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
    }
}

public class Transform
{
    public Vector3 localPosition;

    public static implicit operator bool(Transform transform) => transform != null;
}

public static class Random
{
    public static Vector3 insideUnitSphere
    {
        get
        {
            var point = new Vector3(Next(), Next(), Next());
            return point.LengthSquared() > 1f ? insideUnitSphere : point;
        }
    }

    private static float Next() => System.Random.Shared.NextSingle() * 2f - 1f;
}

public static class Time
{
    public static float deltaTime;
}

public class RangeAttribute : System.Attribute
{
    public RangeAttribute(float min, float max)
    {
    }
}
