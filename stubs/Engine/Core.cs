// Stand-in for Unity's engine: Time, Debug, Mathf, Random and the value types.
using System;

namespace UnityEngine
{
    /// <summary>
    /// Time follows the engine's virtual clock: deltaTime is always one thirtieth of a second, and
    /// realtimeSinceStartup counts only frames run, not wall-clock time as in Unity.
    /// </summary>
    public static class Time
    {
        public static float deltaTime => Engine.FrameTime;
        public static float realtimeSinceStartup => (float)Engine.elapsed;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.Error.WriteLine(message);

        public static void LogWarning(object message) => Console.Error.WriteLine("Warning: " + message);

        public static void LogError(object message) => Console.Error.WriteLine("Error: " + message);

        public static void LogException(Exception exception) => Console.Error.WriteLine("Exception: " + exception);
    }

    public static class Mathf
    {
        public static int FloorToInt(float f) => (int)Math.Floor(f);

        public static float Pow(float f, float p) => (float)Math.Pow(f, p);

        public static float Abs(float f) => Math.Abs(f);

        public static int Min(int a, int b) => Math.Min(a, b);
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        // The maximum is excluded.
        public static int Range(int minInclusive, int maxExclusive)
        {
            return maxExclusive <= minInclusive ? minInclusive : random.Next(minInclusive, maxExclusive);
        }

        // The maximum is included.
        public static float Range(float minInclusive, float maxInclusive)
        {
            return minInclusive + (float)(random.NextInt64(0, (1 << 24) + 1) / (double)(1 << 24)) * (maxInclusive - minInclusive);
        }
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }
    }

    public struct Vector2Int
    {
        public int x, y;

        public Vector2Int(int x, int y)
        {
            this.x = x;
            this.y = y;
        }

        public static Vector2Int zero => new Vector2Int(0, 0);
    }

    // Nothing reads a position, scale or rotation back: the value types only take their values.
    public struct Vector3
    {
        public Vector3(float x, float y, float z)
        {
        }

        public static Vector3 zero => new Vector3(0, 0, 0);
        public static Vector3 one => new Vector3(1, 1, 1);
    }

    public struct Quaternion
    {
        public Quaternion(float x, float y, float z, float w)
        {
        }

        public static Quaternion identity => new Quaternion(0, 0, 0, 1);
    }

    public struct Color
    {
        public Color(float r, float g, float b, float a)
        {
        }

        public static Color white => new Color(1, 1, 1, 1);
    }
}
