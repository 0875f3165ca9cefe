using UnityEngine;
using UnityEngine.SceneManagement;
public class Menu : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void StartTutorial(){
    	// Scene names must match the build settings exactly, space included.
    	SceneManager.LoadScene("Tutorial");
    }
    
    public void Start2ToneTutorial(){
    	SceneManager.LoadScene("Tutorial v2");
    }
    
    public void Quit(){
    	// Has no effect when run inside the editor.
    	Application.Quit();
    }
    
}
