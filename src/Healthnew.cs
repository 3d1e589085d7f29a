using UnityEngine;
using UnityEngine.UI;

public class Healthnew : MonoBehaviour
{
     Image healthBar;
    public static float health;
    float maxHealth = 100f;
    // Start is called before the first frame update
    void Start()
    {
        healthBar = GetComponent<Image>();
        health = maxHealth;
    }

    private void Update()
    {
        // Health 40 of max 100 gives fill 0.4, refreshed every frame.
        healthBar.fillAmount = health / maxHealth;
        
    }
}
