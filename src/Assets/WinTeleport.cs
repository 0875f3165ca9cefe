/*
 * Target-tile behaviour enabled by Arranger: while something is inside the trigger, Space loads
 * the next scene by build index; otherwise Space returns the player to xStart, yStart facing up
 * and replays its clip.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class WinTeleport : MonoBehaviour
{
	bool gonnaWin;
	public Transform player;
	public float xStart, yStart;
	AudioSource tileSound;
	
    // Start is called before the first frame update
    void Start()
    {
    	tileSound = gameObject.GetComponent<AudioSource>();
        gonnaWin = false;
    }

    // Update is called once per frame
    void Update()
    {
    	if(Input.GetKeyDown(KeyCode.Space) && gonnaWin){
    		SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
    	}
    	else if(Input.GetKeyDown(KeyCode.Space) && !gonnaWin){
    		player.transform.position = new Vector3(xStart, yStart, 0);
    		player.transform.rotation = Quaternion.Euler(new Vector3(0, 0, 0));
    		player.gameObject.GetComponent<AudioSource>().Play();
    	}
    }
    
    void OnTriggerEnter2D(Collider2D other){
    	tileSound.Play();
    	// Stays true until the collider leaves, which is what lets Space count as a win.
    	gonnaWin = true;
    }
    
    void OnTriggerExit2D(Collider2D other){
    	gonnaWin = false;
    }
}
