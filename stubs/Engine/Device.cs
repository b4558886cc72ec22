// Stand-in for Unity's engine: Animator and the Android bridge (a device with no notch).
namespace UnityEngine
{
    public class Animator : Component
    {
        public RuntimeAnimatorController runtimeAnimatorController { get; } = new RuntimeAnimatorController();

        public void Play(string stateName)
        {
        }
    }

    public class RuntimeAnimatorController : Object
    {
        public AnimationClip[] animationClips { get; } = new AnimationClip[0];
    }

    public class AnimationClip : Object
    {
        public float length { get; }
    }

    // No Java here: every call answers the type's default (no notch: height 0; no activity).
    public class AndroidJavaObject
    {
        public AndroidJavaObject(string className)
        {
        }

        public T Call<T>(string methodName, params object[] args) => default;

        public T GetStatic<T>(string fieldName) => default;
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className)
        {
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // Scenes are not written: loading one only notes it.
        public static void LoadScene(string sceneName)
        {
            Debug.Log("SceneManager.LoadScene " + sceneName);
        }
    }
}

namespace UnityEngine.UI
{
}
