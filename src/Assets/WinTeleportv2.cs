/*
 * Target-tile behaviour enabled by Arrangerv2: Space while the trigger is occupied loads the next
 * build-index scene, and Space otherwise resets the player to xStart, yStart facing up and replays
 * both of its clips.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class WinTeleportv2 : MonoBehaviour
{
	bool gonnaWin;
	AudioSource[] aas;
	AudioSource playerSound1;
	AudioSource playerSound2;
	public Transform player;
	public float xStart, yStart;
    void Start()
    {
    	// Takes the player's first two AudioSources, so the player needs at least two.
    	aas = player.GetComponents<AudioSource>();
        playerSound1 = aas[0];
        playerSound2 = aas[1];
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
    		playerSound1.Play();
    		playerSound2.Play();
    	}
    }
    
    void OnTriggerEnter2D(Collider2D other){
    	gonnaWin = true;
    }
    
    void OnTriggerExit2D(Collider2D other){
    	gonnaWin = false;
    }
}
