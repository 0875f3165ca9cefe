/*
 * Sets up a sound-matching round at scene start: one random Tile-tagged object becomes the target,
 * receiving a random clip and an enabled WinTeleport, and the player plays that clip. Every other
 * tile gets a random clip other than the target's.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class Arranger : MonoBehaviour
{
	// Start is called before the first frame update
	GameObject[] tiles;
	GameObject theTile;
	int theTilePlace;
	int theSoundPlace;
	AudioClip theSound;
	public GameObject player;
    void Start()
    {
    	tiles = GameObject.FindGameObjectsWithTag("Tile");
    	theTilePlace = Random.Range(0, tiles.Length);
    	theTile = tiles[theTilePlace];
    	// Integer Random.Range excludes its upper bound, so clip names run 1 to 12.
    	theSoundPlace = Random.Range(1, 13);
    	theSound = (AudioClip)Resources.Load(theSoundPlace.ToString());
    	for(int i = 0; i < tiles.Length; i++){
    		if(i != theTilePlace){
    			var tile = tiles[i];
    			var soundPlace = Random.Range(1, 13);
    			while(soundPlace == theSoundPlace){
    				soundPlace = Random.Range(1, 13);
    			}
    			tile.GetComponent<AudioSource>().clip = (AudioClip)Resources.Load(soundPlace.ToString());
    		}
    	}
    	theTile.GetComponent<AudioSource>().clip = theSound;
    	theTile.GetComponent<WinTeleport>().enabled = true;
    	player.GetComponent<AudioSource>().clip = theSound;
    	player.GetComponent<AudioSource>().Play();
    
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
