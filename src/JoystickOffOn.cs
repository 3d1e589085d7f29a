/*
 * Hides every joystick object and the pause button while this component is enabled, then shows
 * them again when it is disabled or its object deactivates.
 */
using UnityEngine;

public class JoystickOffOn : MonoBehaviour
{
    public GameObject[] JoyStick_;
    public GameObject PauseButton;
    private void OnEnable()
    {
        foreach (var item in JoyStick_)
        {
            item.SetActive(false);

        }
        PauseButton.SetActive(false);
    }
    /// <summary>
    /// Reactivates all of them, whether or not they were active before OnEnable hid them.
    /// </summary>
    private void OnDisable()
    {
        foreach (var item in JoyStick_)
        {
            item.SetActive(true);

        }
        PauseButton.SetActive(true);
    }
    // Update is called once per frame
    void Update()
    {
        
    }
}
