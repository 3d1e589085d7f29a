using UnityEngine;

public class AttackSoundScript : MonoBehaviour
{
    /// <summary>
    /// Must be assigned in the Inspector; both toggles throw when it is null.
    /// </summary>
    public GameObject attackSound;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void AttackSoundOn()
    {
        attackSound.SetActive(true);
    }

    public void AttackSoundOff()
    {
        attackSound.SetActive(false);
    }
}
