// Stand-in for Unity's engine: Input (keys pressed by the host, the device's location from the setting stub.location).
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
    /// <summary>
    /// A key the host presses counts as down for exactly the next frame. The location service,
    /// unlike Unity's, skips Initializing and is Running or Failed as soon as Start returns.
    /// </summary>
    public enum KeyCode
    {
        Escape = 27,
        Space = 32,
        UpArrow = 273,
        DownArrow = 274
    }

    public static class Input
    {
        internal static readonly HashSet<KeyCode> pending = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();

        public static LocationService location { get; private set; } = new LocationService();

        public static bool GetKeyDown(KeyCode key) => down.Contains(key);

        internal static void BeginFrame()
        {
            down.UnionWith(pending);
            pending.Clear();
        }

        internal static void EndFrame() => down.Clear();

        internal static void Reset()
        {
            pending.Clear();
            down.Clear();
            location = new LocationService();
        }
    }

    public enum LocationServiceStatus
    {
        Stopped,
        Initializing,
        Running,
        Failed
    }

    public struct LocationInfo
    {
        public float latitude;
        public float longitude;
    }

    public class LocationService
    {
        public LocationServiceStatus status { get; private set; }
        public LocationInfo lastData { get; private set; }

        public bool isEnabledByUser => Setting() != null;

        public void Start()
        {
            string[] parts = Setting()?.Split(',');
            if (parts == null || parts.Length != 2
                || !float.TryParse(parts[0], NumberStyles.Float, CultureInfo.InvariantCulture, out float lat)
                || !float.TryParse(parts[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float lon))
            {
                status = LocationServiceStatus.Failed;
                return;
            }
            lastData = new LocationInfo { latitude = lat, longitude = lon };
            status = LocationServiceStatus.Running;
        }

        public void Stop() => status = LocationServiceStatus.Stopped;

        // "lat,lon" from the stand-in setting stub.location; unset means no permission.
        static string Setting()
        {
            string value = SdkSettings.Get("stub", "location");
            return value.Length == 0 ? null : value;
        }
    }
}
