/*
 * Fails the level once the static Healthnew.health reaches zero, and calls CrocodileRunning's
 * FncGetHit with 20 on touching a collider tagged "Hit".
 */
using UnityEngine;

public class HealthManager : MonoBehaviour
{
    public float _myHealth = 100f;

    public void FncTakeDamage(float _Damage)
    {
        // Not clamped, so the value can go below zero.
        _myHealth -= _Damage;
    }
    private void Update()
    {
        // Runs every frame, so LevelFailed is called again each frame while health stays at or
        // below zero.
        if (Healthnew.health <= 0)
        {
            GameFailed._instance.LevelFailed();
            print("Power khtm");
            
        }
    }
    public void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Hit")
        {
            CrocodileRunning._instance.FncGetHit(20f);
        }
    }
}
