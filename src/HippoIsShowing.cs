using UnityEngine;

/// <summary>
/// Mirrors isCurrentHippo onto this object's renderer once per frame. The object itself stays
/// active, as a deactivated object gets no Update and could never show again.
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
            GetComponent<Renderer>().enabled = true;
        }
        else if(isCurrentHippo == false)
        {
            GetComponent<Renderer>().enabled = false;
        }
    }
}
