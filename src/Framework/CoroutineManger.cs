using UnityEngine;

/// <summary>
/// Runs coroutines for code that has no MonoBehaviour of its own; also watches the back key and
/// saves the player when the app goes to the background.
/// </summary>
public class CoroutineManger : SingleMonoBase<CoroutineManger>
{
    protected override void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            FUIManager.PressBack();
        }
    }

    void OnApplicationPause(bool pause)
    {
        if (pause)
        {
            UserDataManager.SaveUser();
        }
    }
}
