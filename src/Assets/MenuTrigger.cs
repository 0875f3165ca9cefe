using UnityEngine;
using UnityEngine.SceneManagement;
public class MenuTrigger : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    
    /// <summary>
    /// Public, so a UI button can call it.
    /// </summary>
    public void GoToMenu(){
    	SceneManager.LoadScene("Title");
    }
    
    
}
