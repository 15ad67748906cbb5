/*
 * Moves one of three characters from the keyboard and picks up hats on contact. Update reads the
 * key set that character selects, nudges the transform, turns it to face the direction of travel
 * and raises that character's animator bool. Releasing a key clears all three bools.
 * OnTriggerEnter2D hides any touched hat-tagged object and shows this player's own myChapeu
 * instead.
 */
using UnityEngine;

public class Player : MonoBehaviour
{
    /// <summary>
    /// Must equal Pozzo, Estragon or Vladimir exactly, case included. Any other value leaves the
    /// player motionless, though key releases still clear the animator bools.
    /// </summary>
    public string character;
    private Animator anim;
    public GameObject myChapeu;
    // Start is called before the first frame update
    void Start()
    {
        // Fetched once and reused every frame, so Update needs an Animator on this same object.
        anim = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        if(character == "Pozzo")
        {
            if(Input.GetKey(KeyCode.UpArrow))
            {
                anim.SetBool("pMove", true);
                // Each held key moves the player 0.005 units per frame with no deltaTime, so speed
                // follows frame rate: at 60 frames per second that is 0.3 units per second. Z is
                // pinned to -0.1 on every step. Opposite keys held together cancel out.
                transform.position = new Vector3(transform.position.x, transform.position.y + 0.005f, -0.1f);
            }
                
            if(Input.GetKey(KeyCode.DownArrow))
            {
                anim.SetBool("pMove", true);
                transform.position = new Vector3(transform.position.x, transform.position.y - 0.005f, -0.1f);
            }
                
            if(Input.GetKey(KeyCode.LeftArrow))
            {
                anim.SetBool("pMove", true);
                transform.position = new Vector3(transform.position.x - 0.005f, transform.position.y, -0.1f);
                // A negative x scale mirrors the sprite to face left, and the right branch
                // restores 1. Vertical keys keep the last facing.
                transform.localScale = new Vector2(-1f, 1f);
            }
                
            if(Input.GetKey(KeyCode.RightArrow))
            {
                anim.SetBool("pMove", true);
                transform.position = new Vector3(transform.position.x + 0.005f, transform.position.y, -0.1f);
                transform.localScale = new Vector2(1f, 1f);
            }
        }
        if(character == "Estragon")
        {
            if(Input.GetKey(KeyCode.I))
            {
                anim.SetBool("eMove", true);
                transform.position = new Vector3(transform.position.x, transform.position.y + 0.005f, -0.1f);
            }
                
            if(Input.GetKey(KeyCode.K))
            {
                anim.SetBool("eMove", true);
                transform.position = new Vector3(transform.position.x, transform.position.y - 0.005f, -0.1f);
            }
                
            if(Input.GetKey(KeyCode.J))
            {
                anim.SetBool("eMove", true);
                transform.position = new Vector3(transform.position.x - 0.005f, transform.position.y, -0.1f);
                transform.localScale = new Vector2(-1f, 1f);
            }
                
            if(Input.GetKey(KeyCode.L))
            {
                anim.SetBool("eMove", true);
                transform.position = new Vector3(transform.position.x + 0.005f, transform.position.y, -0.1f);
                transform.localScale = new Vector2(1f, 1f);
            }
        }
        if(character == "Vladimir")
        {
            if(Input.GetKey(KeyCode.W))
            {
                anim.SetBool("vMove", true);
                transform.position = new Vector3(transform.position.x, transform.position.y + 0.005f, -0.1f);
            }
                
            if(Input.GetKey(KeyCode.S))
            {
                anim.SetBool("vMove", true);
                transform.position = new Vector3(transform.position.x, transform.position.y - 0.005f, -0.1f);
            }
                
            if(Input.GetKey(KeyCode.A))
            {
                anim.SetBool("vMove", true);
                transform.position = new Vector3(transform.position.x - 0.005f, transform.position.y, -0.1f);
                transform.localScale = new Vector2(-1f, 1f);
            }
                
            if(Input.GetKey(KeyCode.D))
            {
                anim.SetBool("vMove", true);
                transform.position = new Vector3(transform.position.x + 0.005f, transform.position.y, -0.1f);
                transform.localScale = new Vector2(1f, 1f);
            }
        }
        // Releasing any of the twelve keys clears all three bools, whichever character this is. If
        // another movement key is still held, its GetKey branch sets its bool true again on the
        // next frame, so the animation resumes after one frame.
        if(Input.GetKeyUp(KeyCode.UpArrow) || Input.GetKeyUp(KeyCode.DownArrow) || Input.GetKeyUp(KeyCode.LeftArrow) || Input.GetKeyUp(KeyCode.RightArrow) || Input.GetKeyUp(KeyCode.W) || Input.GetKeyUp(KeyCode.A) || Input.GetKeyUp(KeyCode.S) || Input.GetKeyUp(KeyCode.D) || Input.GetKeyUp(KeyCode.I) || Input.GetKeyUp(KeyCode.J) || Input.GetKeyUp(KeyCode.K) || Input.GetKeyUp(KeyCode.L))
        {
            anim.SetBool("vMove", false);
            anim.SetBool("pMove", false);
            anim.SetBool("eMove", false);
        }       
    }
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.CompareTag("Chapeu"))
        {
            // The touched hat is only deactivated, not destroyed. myChapeu is shown whatever the
            // touched object's name is.
            myChapeu.SetActive(true);
            other.gameObject.SetActive(false);
        }
    }
}
