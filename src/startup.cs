/// <summary>
/// Loads scene index 1 after waiting timeTowait seconds, or sooner if the left mouse button is
/// clicked.
/// </summary>
[System.Serializable]
public class startup : UnityEngine.MonoBehaviour
{
    public float timeTowait;

    public startup()
    {
    }

    public System.Collections.IEnumerator Start()
    {
        // Unity runs an IEnumerator Start as a coroutine, so this wait doesn't block frames or
        // Update.
        yield return new UnityEngine.WaitForSeconds(timeTowait);
        UnityEngine.Application.LoadLevel(1);
    }

    public void Update()
    {
        if (UnityEngine.Input.GetMouseButtonDown(0)) UnityEngine.Application.LoadLevel(1);
    }
}
