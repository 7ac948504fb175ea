// A plain stand-in for the Unity engine, which can't run here: the values, input, camera and
// console that the scripts call, with only the members that the scripts, the start and the tests use.
using System;

namespace UnityEngine
{
    /// <summary>
    /// A point or scale in world space.
    /// </summary>
    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public static readonly Vector3 zero = new Vector3(0f, 0f, 0f);

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    /// <summary>
    /// A rotation; the scripts only ask for none.
    /// </summary>
    public struct Quaternion
    {
        public static readonly Quaternion identity = new Quaternion();
    }

    /// <summary>
    /// The float helpers the scripts use.
    /// </summary>
    public static class Mathf
    {
        public static float Clamp(float value, float min, float max)
        {
            return value < min ? min : value > max ? max : value;
        }

        // t is held to 0..1, so the result stays between a and b.
        public static float Lerp(float a, float b, float t)
        {
            return a + (b - a) * Clamp(t, 0f, 1f);
        }
    }

    /// <summary>
    /// The length of the frame being played, set by the scene.
    /// </summary>
    public static class Time
    {
        public static float deltaTime;
    }

    /// <summary>
    /// Writes the scripts' messages to standard output.
    /// </summary>
    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    /// <summary>
    /// One frame's mouse input, set by the start before the frame as the device would.
    /// </summary>
    public static class Input
    {
        public static Vector3 mousePosition;
        public static float scrollWheel;
        // Index 0 is the left button, 1 the right: true in the frame that the button went down.
        public static readonly bool[] mouseButtonsDown = new bool[2];

        // The mouse wheel is the only axis this stand-in has.
        public static float GetAxis(string axisName)
        {
            return scrollWheel;
        }

        public static bool GetMouseButtonDown(int button)
        {
            return mouseButtonsDown[button];
        }
    }

    /// <summary>
    /// An orthographic camera at (0, 0, -10) that shows 5 world units above and below its centre
    /// on an 800 x 600 pixel screen.
    /// </summary>
    public class Camera
    {
        public static readonly Camera main = new Camera();

        // 600 pixels span 10 world units; z is the depth in front of the camera.
        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            return new Vector3((position.x - 400f) / 60f, (position.y - 300f) / 60f, -10f + position.z);
        }
    }
}

// The scripts import this namespace and call nothing in it.
namespace UnityEngine.UI
{
}
