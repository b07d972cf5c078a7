using UnityEngine;

public class keys : MonoBehaviour
{
    
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
        
        // Each arrow key adds its own move, so two keys held together move diagonally. At 3 units
        // per second this is slower than the player's 5.
        if(Input.GetKey("right"))
        transform.Translate( 3*Time.deltaTime, 0, 0 );
      
        if(Input.GetKey("up"))
        transform.Translate( 0, 3*Time.deltaTime, 0 );

        if(Input.GetKey("down"))
        transform.Translate( 0, -3*Time.deltaTime, 0 );

        if(Input.GetKey("left"))
        transform.Translate( -3*Time.deltaTime, 0, 0 );


        
    }
               
}
