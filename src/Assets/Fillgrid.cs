using UnityEngine;

public class Fillgrid : MonoBehaviour
{
	public Transform CellPrefab;
	public Vector3 Size;
    // Start is called before the first frame update
    void Start()
    {
    	// Cells sit at whole x,z positions; a fractional Size rounds up, e.g. 2.5 gives 0,1,2.
    	for(int i = 0; i < Size.x; i++){
    		for(int j = 0; j < Size.z; j++){
    			Instantiate(CellPrefab, new Vector3(i, 0, j), Quaternion.identity);
    		}
    	
    	}
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
