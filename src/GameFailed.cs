/*
 * Remembers the last started instance and shows its failed panel when asked.
 */
using UnityEngine;

public class GameFailed : MonoBehaviour
{
    public static GameFailed _instance;
    public GameObject FailedPanel;

    void Start()
    {
        _instance = this;
    }

    public void LevelFailed()
    {
        FailedPanel.SetActive(true);
    }
}
