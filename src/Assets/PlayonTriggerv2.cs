using UnityEngine;

public class PlayonTriggerv2 : MonoBehaviour
{
	AudioSource[] aas;
	public AudioSource a;
	public AudioSource a2;
    // Start is called before the first frame update
    void Start()
    {
    	// This object needs at least two AudioSources; order is component order.
    	aas = gameObject.GetComponents<AudioSource>();
        a = aas[0];
        a2 = aas[1];
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// Both clips play on any collider entering.
    /// </summary>
    void OnTriggerEnter2D(Collider2D other){
    	a.Play();
    	a2.Play();
    }
    
}
