using UnityEngine;

public class PlayonTrigger : MonoBehaviour
{
	public AudioSource a;
	
    // Start is called before the first frame update
    void Start()
    {
    	// Replaces any Inspector value with this object's own AudioSource.
    	a = gameObject.GetComponent<AudioSource>();
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    void OnTriggerEnter2D(Collider2D other){
    	// Any collider entering triggers it.
    	a.Play();
    }
    
}
