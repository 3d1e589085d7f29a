/*
 * Swaps a crocodile between a walking object and a running object. Each call to CrocodileRun
 * toggles which one is active and sets a flag, and the next Update copies the outgoing object's
 * position and rotation onto the newly active one, then clears the flag. FncGetHit lowers a static
 * health value.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class CrocodileRunning : MonoBehaviour
{
   public static CrocodileRunning _instance;

    public GameObject CrocWalk;
    public GameObject CrocRun;


    bool Croc_Run;

    bool Croc_Walk;
    int ButtonClick=0;
    public Text HealthText;
    public HealthManager[] _healthManager;
    private void Update()
    {
        if (Croc_Run == true)
        {
            CrocRun.gameObject.transform.position = CrocWalk.gameObject.transform.position;
            CrocRun.gameObject.transform.rotation = CrocWalk.gameObject.transform.rotation;
            Croc_Run = false;
        }


        if (Croc_Walk == true)
        {
            CrocWalk.gameObject.transform.position = CrocRun.gameObject.transform.position;
            CrocWalk.gameObject.transform.rotation = CrocRun.gameObject.transform.rotation;
            Croc_Walk = false;
        }

        if (Input.GetKeyDown(KeyCode.A))
        {
        }


    }
    void Start()
    {
        // Exposes the most recently started instance through the static field, which stays unset
        // until Start runs.
        _instance = this;
    }

    public void CrocodileRun()
    {
        ButtonClick++;
        // Keeps the counter at 0 or 1, so odd clicks choose running and even clicks walking; for
        // example, on the third click 2 becomes 3, then 1, so the crocodile runs.
        ButtonClick=ButtonClick%2;
        if (ButtonClick==1)
        {
print(CrocWalk.gameObject.transform.position+"CrocWalk.gameObject.transform.position");
            Croc_Run=true;
            CrocRun.SetActive(true);
            CrocWalk.SetActive(false);
        }
        else
        {
            Croc_Walk=true;
            CrocWalk.SetActive(true);
            CrocRun.SetActive(false);
        }
    }
    public void FncGetHit(float _hit){
        // Takes _hit from the shared health value.
        Healthnew.health=Healthnew.health-_hit;
        Debug.Log("FuckOff");
    }
}
