using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Back : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void GameBack()
    {
        // Scene must be listed in Build Settings; this unloads current scenes.
        SceneManager.LoadScene("Mymenu");
    }
}
