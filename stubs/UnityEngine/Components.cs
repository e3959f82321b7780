// Stand-in for Unity: built-in components, physics messages' arguments, attributes, Input and Application.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net.NetworkInformation;
using System.Text.RegularExpressions;

namespace UnityEngine
{
    public class Sprite : Object { }

    public class AudioClip : Object { }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
    }

    public class AudioSource : MonoBehaviour
    {
        public AudioClip clip;
        public bool isPlaying;
        public void Play() { isPlaying = clip != null; }
        public void Stop() { isPlaying = false; }
    }

    public class GUIText : MonoBehaviour
    {
        public string text;
    }

    public class RectTransform : Component
    {
        public Vector2 sizeDelta;
    }

    public class Collider2D : Component
    {
        public bool isTrigger;
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1, 1);
    }

    public struct ContactPoint2D
    {
        public Vector2 point;
    }

    public class Collision2D
    {
        public Collider2D collider;
        public ContactPoint2D[] contacts;
        public GameObject gameObject { get { return collider.gameObject; } }
        public Transform transform { get { return collider.transform; } }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute { }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        public RequireComponent(Type type) { }
    }

    public enum KeyCode { Escape }

    // Values are set by the host; key presses last one frame.
    public static class Input
    {
        static HashSet<KeyCode> keys = new HashSet<KeyCode>();
        static Dictionary<string, float> axes = new Dictionary<string, float>();
        public static Vector3 acceleration;

        public static bool GetKeyDown(KeyCode key) { return keys.Contains(key); }
        public static float GetAxis(string axisName) { return axes.TryGetValue(axisName, out float v) ? v : 0; }
        public static void pressKey(KeyCode key) { keys.Add(key); }
        public static void setAxis(string axisName, float value) { axes[axisName] = value; }
        internal static void endFrame() { keys.Clear(); }
        internal static void reset() { keys.Clear(); axes.Clear(); acceleration = new Vector3(); }
    }

    public enum SystemLanguage { English, Russian, Chinese, ChineseSimplified, ChineseTraditional }

    public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

    public static class Application
    {
        static string dataPath;

        // A folder of the user's; the host may set it.
        public static string persistentDataPath
        {
            get
            {
                if (dataPath == null) dataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "unity-standin");
                Directory.CreateDirectory(dataPath);
                return dataPath;
            }
            set { dataPath = value; }
        }

        public static SystemLanguage systemLanguage
        {
            get
            {
                string code = CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
                if (code == "ru") return SystemLanguage.Russian;
                // As on a device, Chinese comes as its script: traditional for zh-Hant, TW, HK and MO.
                if (code == "zh") return Regex.IsMatch(CultureInfo.CurrentCulture.Name, "Hant|TW|HK|MO") ? SystemLanguage.ChineseTraditional : SystemLanguage.ChineseSimplified;
                return SystemLanguage.English;
            }
        }

        public static NetworkReachability internetReachability
        {
            get { return NetworkInterface.GetIsNetworkAvailable() ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable; }
        }

        public static void Quit() { Engine.quit = true; }

        // There is no browser: the address is printed.
        public static void OpenURL(string url) { Console.WriteLine("open URL: " + url); }
    }
}
