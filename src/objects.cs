/*
 * Drives a player sprite: while alive, arrow-key presses swap its sprite and held arrow keys move
 * it at 5 units per second. Entering a trigger tagged "dead" plays a crash sound, sets dead, lifts
 * the object tagged "Finish", shows sprite4 and starts a coroutine. That coroutine waits 0.75 s,
 * sets falling so Update moves the player down, then loads the "Dead" scene 4 seconds later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class objects : MonoBehaviour
{
    public GameObject capsule;
    public Sprite sprite1;
    public Sprite sprite2;
    public Sprite sprite3;
    public Sprite sprite4;

    public bool dead;

    public AudioClip crash;
    private AudioSource mySound;

    public bool falling;

    

    private SpriteRenderer spriteRenderer;

    void Awake()
    {
        // Get references to this Game Object's Audio Source
        mySound = GetComponent<AudioSource>();
    }
    void Start()
    {
        // Replaces any value assigned to capsule in the Inspector.
        capsule = GameObject.FindWithTag("Finish");

        spriteRenderer=GetComponent<SpriteRenderer>();
        
        
        // A sprite already set on the renderer is kept; sprite1 is only a fallback.
        if(spriteRenderer.sprite==null)
            spriteRenderer.sprite=sprite1;
    }

    // Update is called once per frame
    void Update()
    {
        

        if(dead!=true)
        {
            // GetKeyDown is true only on the press frame, so the sprite changes once per press,
            // while the GetKey checks below move on every held frame.
            if(Input.GetKeyDown(KeyCode.UpArrow))
            {

                
                    spriteRenderer.sprite=sprite2;
                

            
            }

             if(Input.GetKeyDown(KeyCode.DownArrow))
            {

                
                    spriteRenderer.sprite=sprite2;
               

            
            }

            if(Input.GetKeyDown(KeyCode.LeftArrow))
            {
                {
                    spriteRenderer.sprite=sprite3;
                }

            }

            if(Input.GetKeyDown(KeyCode.RightArrow))
            {
                
                spriteRenderer.sprite=sprite1;
                

            }
            
            
            
            
            // Scaling by deltaTime keeps speed frame-rate independent: at 60 fps each frame moves
            // 5/60 ≈ 0.083 units. Held keys add up, so right plus up moves diagonally.
            if(Input.GetKey("right"))
            transform.Translate( 5*Time.deltaTime, 0, 0 );
            
            if(Input.GetKey("up"))
            transform.Translate( 0, 5*Time.deltaTime, 0 );

            if(Input.GetKey("down"))
            transform.Translate( 0, -5*Time.deltaTime, 0 );

            if(Input.GetKey("left"))
            transform.Translate( -5*Time.deltaTime, 0, 0 );
        }

              
        // Checked outside the dead guard, so the descent keeps running after death.
        if(falling)
        {
                
            transform.Translate( 0, -5*Time.deltaTime, 0 );
        }
    }

   

    void ChangeTheDamnSprite()
    {
         // Any sprite other than sprite1 becomes sprite1.
         if(spriteRenderer.sprite==sprite1)
            {
                spriteRenderer.sprite=sprite2;

            }
            else
            {
                spriteRenderer.sprite=sprite1;
            }
    }

    void OnTriggerEnter(Collider other)
    {   
        
        
            // Only the first trigger tagged "dead" kills.
            if (other.gameObject.tag == "dead" && dead!=true)
            {
            // Play a single clip through the sound source
            mySound.PlayOneShot( crash, .8f);
            dead=true;
            // Moves capsule 10 units along its own local up axis.
            capsule.transform.Translate( 0, 10, 0 );
            
            spriteRenderer.sprite=sprite4;
            
            StartCoroutine(FallThenLoadDead());         
            }
     
    }

      IEnumerator FallThenLoadDead()
      {
            yield return new WaitForSeconds (.75f);
             falling=true;
          
            yield return new WaitForSeconds (4);
            SceneManager.LoadScene("Dead");
      }

    
    

}
