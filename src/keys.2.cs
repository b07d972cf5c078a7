using UnityEngine;

public class keys : MonoBehaviour
{
	// Use this for initialization
	void Start()
	{

	}

	// Update is called once per frame
	void Update()
	{
		// Scaling 3 by deltaTime gives 3 units per second; at 60 fps each frame moves 0.05.
		if(Input.GetKey("right")) transform.Translate(3 * Time.deltaTime, 0f, 0f);
		if(Input.GetKey("up")) transform.Translate(0f, 3 * Time.deltaTime, 0f);
		if(Input.GetKey("down")) transform.Translate(0f, -3 * Time.deltaTime, 0f);
		// Opposite keys held together cancel, since each check runs independently.
		if(Input.GetKey("left")) transform.Translate(-3 * Time.deltaTime, 0f, 0f);

	}
}
