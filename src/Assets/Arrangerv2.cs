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
    			var temp = Random.Range(1, 25);
    			var temp2 = Random.Range(1, 25);
    			while((temp == theSoundPlace1 && temp2 == theSoundPlace2) || (temp == theSoundPlace2 && temp2 == theSoundPlace1)){
    				temp = Random.Range(1, 25);
    				temp2 = Random.Range(1, 25);
    			}
    			AudioSource[] tempaas = tile.GetComponents<AudioSource>();
    			tempaas[0].clip = (AudioClip)Resources.Load("BackupR/" + temp.ToString());
    			tempaas[1].clip = (AudioClip)Resources.Load("BackupR/" + temp2.ToString());
    			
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
