using UnityEngine;

/// <summary>
/// Mirrors isCurrentHippo onto this object's active state once per frame.
/// </summary>
public class HippoIsShowing : MonoBehaviour
{
    public bool isCurrentHippo;

    void Start()
    {
        // Every instance starts hidden until something sets the flag.
        isCurrentHippo = false;        
    }


    
    void Update()
    {
        if(isCurrentHippo == true)
        {
            this.gameObject.SetActive(true);
        }
        else if(isCurrentHippo == false)
        {
            this.gameObject.SetActive(false);
        }
    }
}
