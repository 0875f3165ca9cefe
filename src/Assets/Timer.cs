using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine;

public class Timer : MonoBehaviour
{
	public float timeLeft;
	public Text text;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Scaled time, so pausing stops the countdown.
        timeLeft -= Time.deltaTime;
        text.text = "Time left: " + Mathf.Round(timeLeft);
        if(timeLeft < 0){
        	// On timeout the current level restarts from scratch.
        	SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
        }
    }
}
