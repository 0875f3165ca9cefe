/*
 * Two-tone version of the round setup: the target tile and the player get the same pair of
 * distinct clips, loaded from BackupR and named 1 to 24, on their first and second AudioSource,
 * and the player plays both together. Each other tile gets a pair that differs from the target
 * pair in either order, and WinTeleportv2 is enabled only on the target.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class Arrangerv2 : MonoBehaviour
{
	// Start is called before the first frame update
	GameObject[] tiles;
	GameObject theTile;
	int theTilePlace;
	int theSoundPlace1;
	int theSoundPlace2;
	AudioClip theSound1;
	AudioClip theSound2;
	public GameObject player;
    void Start()
    {
    	tiles = GameObject.FindGameObjectsWithTag("Tile");
    	theTilePlace = Random.Range(0, tiles.Length);
    	theTile = tiles[theTilePlace];
    	theSoundPlace1 = Random.Range(1, 25);
    	theSound1 = (AudioClip)Resources.Load("BackupR/" + theSoundPlace1.ToString());
    	theSoundPlace2 = Random.Range(1, 25);
    	while(theSoundPlace2 == theSoundPlace1){
    		theSoundPlace2 = Random.Range(1, 25);
    	}
    	theSound2 = (AudioClip)Resources.Load("BackupR/" + theSoundPlace2.ToString());
    	for(int i = 0; i < tiles.Length; i++){
    		if(i != theTilePlace){
    			var tile = tiles[i];
    			var soundPlace1 = Random.Range(1, 25);
    			var soundPlace2 = Random.Range(1, 25);
    			// Rejects the target pair in both orders: with target (3, 7), a draw of (7, 3) is
    			// redrawn, while (3, 9) or (5, 5) is kept.
    			while((soundPlace1 == theSoundPlace1 && soundPlace2 == theSoundPlace2) || (soundPlace1 == theSoundPlace2 && soundPlace2 == theSoundPlace1)){
    				soundPlace1 = Random.Range(1, 25);
    				soundPlace2 = Random.Range(1, 25);
    			}
    			// Indexes 0 and 1, so every tile needs two AudioSources.
    			AudioSource[] tileAAS = tile.GetComponents<AudioSource>();
    			tileAAS[0].clip = (AudioClip)Resources.Load("BackupR/" + soundPlace1.ToString());
    			tileAAS[1].clip = (AudioClip)Resources.Load("BackupR/" + soundPlace2.ToString());
    			
    		}
    	}
    	AudioSource[] aas = theTile.GetComponents<AudioSource>();
    	aas[0].clip = theSound1;
        aas[1].clip = theSound2;
    	theTile.GetComponent<WinTeleportv2>().enabled = true;
    	AudioSource[] PlayerAAS = player.GetComponents<AudioSource>();
    	PlayerAAS[0].clip = theSound1;
        PlayerAAS[1].clip = theSound2;
        PlayerAAS[0].Play();
        PlayerAAS[1].Play();
    
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
