/*
 * Escape toggles isPaused, and each frame the pause canvas and Time.timeScale follow it; Resume
 * clears it, Restart reloads this scene and Quit loads the scene named mainMenu.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class PauseMenu : MonoBehaviour
{
	public GameObject pauseMenuCanvas;
	public string mainMenu;
	public bool isPaused;
	
    // Update is called once per frame
    void Update()
    {
    	if(isPaused){
	    	pauseMenuCanvas.SetActive(true);
	    	Time.timeScale = 0f;
	    }
	    else{
	    	pauseMenuCanvas.SetActive(false);
	    	Time.timeScale = 1f;
	    }
	    
	    // The toggle takes effect on the next frame's check above.
	    if(Input.GetKeyDown(KeyCode.Escape)){
	    	isPaused = !isPaused;
	    }
    }
    
    public void Resume(){
    	isPaused = false;
    }
    
    public void Restart(){
    	SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
    }
    
    public void Quit(){
    	SceneManager.LoadScene(mainMenu);
    }
}
