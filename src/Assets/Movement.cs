/*
 * Steps the player one unit per arrow-key press along world X or Y and turns it to face the move,
 * unless PauseMenu on the object named Pause Trigger reports a pause.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class Movement : MonoBehaviour
{
	public float minX, maxX, minY, maxY;
	bool isPaused;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
    	// Found by name every frame; without that object and component the call chain throws.
    	isPaused = GameObject.Find("Pause Trigger").GetComponent<PauseMenu>().isPaused;
    	if(Input.GetKeyDown(KeyCode.RightArrow)){
    		// Bounds are checked before stepping: with maxX = 4 and x = 3 a press moves to 4, and
    		// further presses are ignored.
    		if(transform.position.x < maxX && !isPaused){
		    	transform.Translate(Vector3.right, Space.World);
		    	transform.rotation = Quaternion.Euler(new Vector3(0, 0, 270));
		    }
    	}
    	
    	if(Input.GetKeyDown(KeyCode.LeftArrow)){
    		if(transform.position.x > minX && !isPaused){
		    	transform.Translate(Vector3.left, Space.World);
		    	transform.rotation = Quaternion.Euler(new Vector3(0, 0, 90));
		    }	
    	}
    	
    	if(Input.GetKeyDown(KeyCode.UpArrow)){
    		if(transform.position.y < maxY && !isPaused){
		    	transform.Translate(Vector3.up, Space.World);
		    	transform.rotation = Quaternion.Euler(new Vector3(0, 0, 0));
		    }	
    	}
    	
    	if(Input.GetKeyDown(KeyCode.DownArrow)){
    		if(transform.position.y > minY && !isPaused){
		    	transform.Translate(Vector3.down, Space.World);
		    	transform.rotation = Quaternion.Euler(new Vector3(0, 0, 180));
		    }	
    	}
    }
}
