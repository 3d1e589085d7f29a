/*
 * Drives a lion character's Animator booleans from a joystick, trigger contact and UI button
 * handlers, switching sound GameObjects on and off alongside them. Update sets "canMove" each
 * frame from the joystick's vertical axis. Button-down handlers set a flag, enable a sound and use
 * Invoke to schedule a matching reset after a fixed delay.
 */
using UnityEngine;


public class GUIFirstDirect : MonoBehaviour
{


    public EasyJoystick joystick;
    public string WalkAnimation;
    public string IdleAnimation;
    public GameObject WaterEffect;
    public GameObject LionAttackSound;
    public GameObject LionRoarSound;


    private Animator anim;
    
    // Use this for initialization
    void Start ()
    {
        // Cached once here; every later handler writes to this Animator.
        anim = GetComponent<Animator>();
    }


   private void OnTriggerStay(Collider other)
    {
        // This runs every physics step while overlapping, so a new ExitAnim is queued on each
        // step.
        if((other.gameObject.tag == "SecondPlayer" )|| (other.gameObject.tag=="Props"))
        {
            LionAttackSound.SetActive(true);
            anim.SetBool("Bite", true);
            print("bite kia");
            Invoke ("ExitAnim" , .8f);
        }
    }
    void ExitAnim()
    {
        anim.SetBool("Bite", false);
        LionAttackSound.SetActive(false);

    }

	// Update is called once per frame
	void Update ()
    {
        if(this.joystick == null)
        {
            return;
        }
        // Only the vertical axis counts, so horizontal-only input leaves canMove false.
        if(this.joystick.JoystickValue.y !=0)
        {
            anim.SetBool("canMove", true);
        }
        else
        {
            anim.SetBool("canMove", false);
        }
	}

    public void RoarBtnDown()
    {
        anim.SetBool("Roar", true);
        LionRoarSound.SetActive(true);
        Debug.Log("Lion Roaring");
        // ExitRoar clears the flag and sound after 1 s even if the button is still held.
        Invoke("ExitRoar", 1f);
      
    }

    public void RoarBtnUp()
    {
        anim.SetBool("Roar", false);
        // Leaves the roar sound active until ExitRoar runs.
        Debug.Log(" Roaring off");
        
    }

    public void AttackBtnDown()
    {
        anim.SetBool("Attack", true);
        LionAttackSound.SetActive(true);
        Debug.Log("Lion attacking");
        Invoke("ExitAttack", 1f);

    }

    public void AttackBtnUp()
    {
        anim.SetBool("Attack", false);
        Debug.Log(" attackin off");
        
    }

    public void JumpBtnDown()
    {
        anim.SetBool("Jump", true);
        Debug.Log("Jumping");
        // Jump has no button-up handler, so only this timed ExitJump clears it.
        Invoke("ExitJump", 1f);
    }
    public void ExitRoar()
    {
        anim.SetBool("Roar", false);
        LionRoarSound.SetActive(false);
        Debug.Log(" Roaring off");
    }

    public void ExitAttack()
    {
        anim.SetBool("Attack", false);
        LionAttackSound.SetActive(false);
        Debug.Log(" attackin off");
    }
    public void ExitJump()
    {
        anim.SetBool("Jump", false);
        Debug.Log("Jump Off");
    }
}
