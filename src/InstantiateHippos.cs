using UnityEngine;

/// <summary>
/// Spawns one copy of the assigned prefab when the scene starts.
/// </summary>
public class InstantiateHippos : MonoBehaviour
{
    public GameObject hippoObject;

    // Start is called before the first frame update
    void Start()
    {
        // The copy goes at the world origin with no rotation. The field then holds the copy, so
        // Update moves it and leaves the prefab as it is.
        hippoObject = Instantiate(hippoObject, Vector3.zero, Quaternion.identity);
    }
    
    // Update is called once per frame
    void Update()
    {
        Camera.main.ScreenToWorldPoint(Input.mousePosition);

        hippoObject.transform.position = new Vector3(10f, 10f, 10f);  

    }

}
