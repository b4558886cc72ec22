using UnityEngine;

/// <summary>
/// Runs coroutines for code that has no MonoBehaviour of its own; also watches the back key.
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
}
