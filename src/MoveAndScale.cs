/*
 * Turns this object into a stamp that follows the cursor. Each frame it moves to the mouse and
 * eases its uniform scale toward a target set by the scroll wheel and held between minScale and
 * maxScale. It then shows exactly one of seventeen assigned variants, chosen by the 0.5-wide band
 * that the scale falls in. On a left click each active direct child is copied into the scene at
 * the cursor, sized by the current scale. A right click does the same with the copy mirrored left
 * to right.
 */
using UnityEngine;
using UnityEngine.UI;

public class MoveAndScale : MonoBehaviour
{
    /// <summary>
    /// Working copies of this frame's scale. Update sets scaleY equal to scaleX, so the object and
    /// the copies it places always scale evenly in x and y.
    /// </summary>
    private float scaleX;
    private float scaleY;
    // The scale that the scroll wheel asks for; scaleX eases toward it over the frames.
    private float targetScale;

    /// <summary>
    /// How far one unit of the wheel axis moves the target. For example, a value of 2 with a wheel
    /// reading of 0.1 moves the target by 0.2.
    /// </summary>
    public float scaleSpeed;
    /// <summary>
    /// Multiplied by the frame time to give the easing fraction. Mathf.Lerp clamps that fraction to
    /// 1, so a large value or a long frame makes the scale reach the target at once.
    /// </summary>
    public float damping;

    /// <summary>
    /// Bounds for the target scale. The variant bands start at 1.5 and end at 9, so any scale under
    /// 1.5 shows the first variant and any scale of 9 or more shows the last, whatever these bounds
    /// are set to.
    /// </summary>
    public float minScale;
    public float maxScale;

    private GameObject currentActiveHippo;

    /// <summary>
    /// The seventeen size variants, in the order of the bands that show them. Every branch in
    /// Update calls SetActive on all seventeen, so each field must be assigned in the Inspector, or
    /// Update throws before it reaches the click handling.
    /// </summary>
    public GameObject hippo1;
    public GameObject hippo2;
    public GameObject hippo3;
    public GameObject hippo4;
    public GameObject hippo5;
    public GameObject hippo6;
    public GameObject hippo7;
    public GameObject hippo8;
    public GameObject hippo9;
    public GameObject hippo10;
    public GameObject hippo11;
    public GameObject hippo12;
    public GameObject hippo13;
    public GameObject hippo14;
    public GameObject hippo15;
    public GameObject hippo16;
    public GameObject hippo17;


    // Start is called before the first frame update
    void Start()
    {
        // Read the scale the object already has in the scene, so that easing starts from it.
        scaleX = this.transform.localScale.x;
        scaleY = this.transform.localScale.y;
        // The target starts at the current scale, so nothing grows or shrinks until the wheel
        // moves. It is first clamped in Update, and from then on the easing heads toward the
        // clamped value.
        targetScale = scaleX;
    }

    // Update is called once per frame
    void Update()
    {     
        // Turns the cursor's screen position into a world point 10 units in front of the camera
        // along its view. This needs a camera tagged MainCamera. The same point is used again
        // below as the spot where copies are placed.
        Vector3 mouseWorldPoint = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 10f));
        // Setting the position directly every frame keeps the object right under the cursor with
        // no lag, unlike the scale, which eases.
        this.transform.position = mouseWorldPoint;      

        // Because the reading is subtracted, a positive wheel reading makes the target smaller and
        // a negative one makes it larger.
        targetScale -= Input.GetAxis("Mouse ScrollWheel") * scaleSpeed;

        // Clamping only the target is enough. The eased value always lies between its old value
        // and the target, so once it is inside the bounds it stays inside.
        targetScale = Mathf.Clamp(targetScale, minScale, maxScale);
        // This eases toward the target instead of jumping to it. With damping 5 at 50 fps, t is
        // 0.1, so a scale of 2 aiming at 3 becomes 2.1. The target is kept, so the following
        // frames go on easing toward it.
        scaleX = Mathf.Lerp(transform.localScale.x, targetScale, Time.deltaTime * damping);   
        // The eased x value is reused for y, so an uneven starting scale becomes even after the
        // first frame's step.
        scaleY = scaleX;

        // z is fixed at 1, so the wheel changes only width and height.
        this.transform.localScale = new Vector3(scaleX, scaleX, 1);

        // Each band is 0.5 wide and enables exactly one variant, hiding the other sixteen. A band
        // takes its lower edge, so a scale exactly on a boundary such as 1.5 or 2 matches one branch.
        if (scaleX < 1.5)
        {            
            // Reached for any scale under 1.5. The branches that follow step up in 0.5 increments,
            // one variant each.
            hippo1.SetActive(true);            
            hippo2.SetActive(false);
            hippo3.SetActive(false);            
            hippo4.SetActive(false);
            hippo5.SetActive(false);
            hippo6.SetActive(false);
            hippo7.SetActive(false);
            hippo8.SetActive(false);
            hippo9.SetActive(false);
            hippo10.SetActive(false);
            hippo11.SetActive(false);
            hippo12.SetActive(false);
            hippo13.SetActive(false);
            hippo14.SetActive(false);
            hippo15.SetActive(false);
            hippo16.SetActive(false);
            hippo17.SetActive(false);
        }
        else if (scaleX >= 1.5 && scaleX < 2f)
        {
            // A scale in [1.5, 2) shows the second variant. In general a scale s from 1.5 up to 9
            // shows variant floor((s - 1.5) / 0.5) + 2. For example, 3.2 gives floor(3.4) + 2 = 5,
            // which is the [3, 3.5) branch.
            hippo2.SetActive(true);
            hippo1.SetActive(false);            
            hippo3.SetActive(false);            
            hippo4.SetActive(false);
            hippo5.SetActive(false);
            hippo6.SetActive(false);
            hippo7.SetActive(false);
            hippo8.SetActive(false);
            hippo9.SetActive(false);
            hippo10.SetActive(false);
            hippo11.SetActive(false);
            hippo12.SetActive(false);
            hippo13.SetActive(false);
            hippo14.SetActive(false);
            hippo15.SetActive(false);
            hippo16.SetActive(false);
            hippo17.SetActive(false);
        }
        else if (scaleX >= 2f && scaleX < 2.5f)
        {
            hippo3.SetActive(true);
            hippo2.SetActive(false);
            hippo1.SetActive(false);            
            hippo4.SetActive(false);
            hippo5.SetActive(false);
            hippo6.SetActive(false);
            hippo7.SetActive(false);
            hippo8.SetActive(false);
            hippo9.SetActive(false);
            hippo10.SetActive(false);
            hippo11.SetActive(false);
            hippo12.SetActive(false);
            hippo13.SetActive(false);
            hippo14.SetActive(false);
            hippo15.SetActive(false);
            hippo16.SetActive(false);
            hippo17.SetActive(false);
        }
        else if (scaleX >= 2.5f && scaleX < 3f)
        {
            hippo4.SetActive(true);
            hippo2.SetActive(false);
            hippo3.SetActive(false);            
            hippo1.SetActive(false);
            hippo5.SetActive(false);
            hippo6.SetActive(false);
            hippo7.SetActive(false);
            hippo8.SetActive(false);
            hippo9.SetActive(false);
            hippo10.SetActive(false);
            hippo11.SetActive(false);
            hippo12.SetActive(false);
            hippo13.SetActive(false);
            hippo14.SetActive(false);
            hippo15.SetActive(false);
            hippo16.SetActive(false);
            hippo17.SetActive(false);
        }
        else if (scaleX >= 3f && scaleX < 3.5f)
        {
            hippo5.SetActive(true);
            hippo2.SetActive(false);
            hippo3.SetActive(false);            
            hippo4.SetActive(false);
            hippo1.SetActive(false);
            hippo6.SetActive(false);
            hippo7.SetActive(false);
            hippo8.SetActive(false);
            hippo9.SetActive(false);
            hippo10.SetActive(false);
            hippo11.SetActive(false);
            hippo12.SetActive(false);
            hippo13.SetActive(false);
            hippo14.SetActive(false);
            hippo15.SetActive(false);
            hippo16.SetActive(false);
            hippo17.SetActive(false);
        }
        else if (scaleX >= 3.5f && scaleX < 4f)
        {
            hippo6.SetActive(true);
            hippo2.SetActive(false);
            hippo3.SetActive(false);            
            hippo4.SetActive(false);
            hippo5.SetActive(false);
            hippo1.SetActive(false);
            hippo7.SetActive(false);
            hippo8.SetActive(false);
            hippo9.SetActive(false);
            hippo10.SetActive(false);
            hippo11.SetActive(false);
            hippo12.SetActive(false);
            hippo13.SetActive(false);
            hippo14.SetActive(false);
            hippo15.SetActive(false);
            hippo16.SetActive(false);
            hippo17.SetActive(false);
        }
        else if (scaleX >= 4f && scaleX < 4.5f)
        {
            hippo7.SetActive(true);
            hippo2.SetActive(false);
            hippo3.SetActive(false);            
            hippo4.SetActive(false);
            hippo5.SetActive(false);
            hippo6.SetActive(false);
            hippo1.SetActive(false);
            hippo8.SetActive(false);
            hippo9.SetActive(false);
            hippo10.SetActive(false);
            hippo11.SetActive(false);
            hippo12.SetActive(false);
            hippo13.SetActive(false);
            hippo14.SetActive(false);
            hippo15.SetActive(false);
            hippo16.SetActive(false);
            hippo17.SetActive(false);
        }
        else if (scaleX >= 4.5f && scaleX < 5f)
        {
            hippo8.SetActive(true);
            hippo2.SetActive(false);
            hippo3.SetActive(false);            
            hippo4.SetActive(false);
            hippo5.SetActive(false);
            hippo6.SetActive(false);
            hippo7.SetActive(false);
            hippo1.SetActive(false);
            hippo9.SetActive(false);
            hippo10.SetActive(false);
            hippo11.SetActive(false);
            hippo12.SetActive(false);
            hippo13.SetActive(false);
            hippo14.SetActive(false);
            hippo15.SetActive(false);
            hippo16.SetActive(false);
            hippo17.SetActive(false);
        }
        else if (scaleX >= 5f && scaleX < 5.5f)
        {
            hippo9.SetActive(true);
            hippo2.SetActive(false);
            hippo3.SetActive(false);            
            hippo4.SetActive(false);
            hippo5.SetActive(false);
            hippo6.SetActive(false);
            hippo7.SetActive(false);
            hippo8.SetActive(false);
            hippo1.SetActive(false);
            hippo10.SetActive(false);
            hippo11.SetActive(false);
            hippo12.SetActive(false);
            hippo13.SetActive(false);
            hippo14.SetActive(false);
            hippo15.SetActive(false);
            hippo16.SetActive(false);
            hippo17.SetActive(false);
        }
        else if (scaleX >= 5.5f && scaleX < 6f)
        {
            hippo10.SetActive(true);
            hippo2.SetActive(false);
            hippo3.SetActive(false);            
            hippo4.SetActive(false);
            hippo5.SetActive(false);
            hippo6.SetActive(false);
            hippo7.SetActive(false);
            hippo8.SetActive(false);
            hippo9.SetActive(false);
            hippo1.SetActive(false);
            hippo11.SetActive(false);
            hippo12.SetActive(false);
            hippo13.SetActive(false);
            hippo14.SetActive(false);
            hippo15.SetActive(false);
            hippo16.SetActive(false);
            hippo17.SetActive(false);
        }
        else if (scaleX >= 6f && scaleX < 6.5f)
        {
            hippo11.SetActive(true);
            hippo2.SetActive(false);
            hippo3.SetActive(false);            
            hippo4.SetActive(false);
            hippo5.SetActive(false);
            hippo6.SetActive(false);
            hippo7.SetActive(false);
            hippo8.SetActive(false);
            hippo9.SetActive(false);
            hippo10.SetActive(false);
            hippo1.SetActive(false);
            hippo12.SetActive(false);
            hippo13.SetActive(false);
            hippo14.SetActive(false);
            hippo15.SetActive(false);
            hippo16.SetActive(false);
            hippo17.SetActive(false);
        }
        else if (scaleX >= 6.5f && scaleX < 7f)
        {
            hippo12.SetActive(true);
            hippo2.SetActive(false);
            hippo3.SetActive(false);            
            hippo4.SetActive(false);
            hippo5.SetActive(false);
            hippo6.SetActive(false);
            hippo7.SetActive(false);
            hippo8.SetActive(false);
            hippo9.SetActive(false);
            hippo10.SetActive(false);
            hippo11.SetActive(false);
            hippo1.SetActive(false);
            hippo13.SetActive(false);
            hippo14.SetActive(false);
            hippo15.SetActive(false);
            hippo16.SetActive(false);
            hippo17.SetActive(false);
        }
        else if (scaleX >= 7f && scaleX < 7.5f)
        {
            hippo13.SetActive(true);
            hippo2.SetActive(false);
            hippo3.SetActive(false);            
            hippo4.SetActive(false);
            hippo5.SetActive(false);
            hippo6.SetActive(false);
            hippo7.SetActive(false);
            hippo8.SetActive(false);
            hippo9.SetActive(false);
            hippo10.SetActive(false);
            hippo11.SetActive(false);
            hippo12.SetActive(false);
            hippo1.SetActive(false);
            hippo14.SetActive(false);
            hippo15.SetActive(false);
            hippo16.SetActive(false);
            hippo17.SetActive(false);
        }
        else if (scaleX >= 7.5f && scaleX < 8f)
        {
            hippo14.SetActive(true);
            hippo2.SetActive(false);
            hippo3.SetActive(false);            
            hippo4.SetActive(false);
            hippo5.SetActive(false);
            hippo6.SetActive(false);
            hippo7.SetActive(false);
            hippo8.SetActive(false);
            hippo9.SetActive(false);
            hippo10.SetActive(false);
            hippo11.SetActive(false);
            hippo12.SetActive(false);
            hippo13.SetActive(false);
            hippo1.SetActive(false);
            hippo15.SetActive(false);
            hippo16.SetActive(false);
            hippo17.SetActive(false);
        }
        else if (scaleX >= 8f && scaleX < 8.5f)
        {
            hippo15.SetActive(true);
            hippo2.SetActive(false);
            hippo3.SetActive(false);            
            hippo4.SetActive(false);
            hippo5.SetActive(false);
            hippo6.SetActive(false);
            hippo7.SetActive(false);
            hippo8.SetActive(false);
            hippo9.SetActive(false);
            hippo10.SetActive(false);
            hippo11.SetActive(false);
            hippo12.SetActive(false);
            hippo13.SetActive(false);
            hippo14.SetActive(false);
            hippo1.SetActive(false);
            hippo16.SetActive(false);
            hippo17.SetActive(false);
        }
        else if (scaleX >= 8.5f && scaleX < 9f)
        {
            hippo16.SetActive(true);
            hippo2.SetActive(false);
            hippo3.SetActive(false);            
            hippo4.SetActive(false);
            hippo5.SetActive(false);
            hippo6.SetActive(false);
            hippo7.SetActive(false);
            hippo8.SetActive(false);
            hippo9.SetActive(false);
            hippo10.SetActive(false);
            hippo11.SetActive(false);
            hippo12.SetActive(false);
            hippo13.SetActive(false);
            hippo14.SetActive(false);
            hippo15.SetActive(false);
            hippo1.SetActive(false);
            hippo17.SetActive(false);
        }
        else if (scaleX >= 9f)
        {
            // This top band has no upper edge, so every scale from 9 up to maxScale shows the last
            // variant.
            hippo17.SetActive(true);
            hippo2.SetActive(false);
            hippo3.SetActive(false);            
            hippo4.SetActive(false);
            hippo5.SetActive(false);
            hippo6.SetActive(false);
            hippo7.SetActive(false);
            hippo8.SetActive(false);
            hippo9.SetActive(false);
            hippo10.SetActive(false);
            hippo11.SetActive(false);
            hippo12.SetActive(false);
            hippo13.SetActive(false);
            hippo14.SetActive(false);
            hippo15.SetActive(false);
            hippo16.SetActive(false);
            hippo1.SetActive(false);
        }

        // GetMouseButtonDown is true only in the frame the button goes down, so holding the button
        // places one set of copies per press. The right button is checked in an else branch, so
        // pressing both buttons in the same frame places only the unmirrored copies.
        if (Input.GetMouseButtonDown(0))
        {
            Debug.Log("mouse pressed");
            // The copies come from this object's direct children, not from the seventeen fields.
            // activeSelf reads each child's own flag, so each child that is switched on gets one
            // copy and each child that is switched off is skipped.
            for(int c = 0; c < gameObject.transform.childCount; c++)
            {
                if(gameObject.transform.GetChild(c).gameObject.activeSelf == true)
                {
                    Debug.Log(gameObject.transform.GetChild(c).gameObject.name);

                    // No parent is given, so the copy goes to the scene root at the cursor point
                    // with no rotation. It stays where it was dropped while this object goes on
                    // following the mouse.
                    GameObject currentHippo = Instantiate(gameObject.transform.GetChild(c).gameObject, mouseWorldPoint, Quaternion.identity);
                    
                    // The copy starts with the child's local scale but no longer sits under this
                    // object's scale. Multiplying by the current scale gives back the size seen on
                    // screen when this object has no scaled parent. For example, a child at 1
                    // under a scale of 2.5 becomes a copy at 2.5. The z scale is set to 1.
                    currentHippo.transform.localScale = new Vector3(currentHippo.transform.localScale.x * scaleX, currentHippo.transform.localScale.y * scaleY, 1);
                }
            }                                                            
        }
        else if (Input.GetMouseButtonDown(1))
        {
            Debug.Log("mouse pressed");
            // Same loop as for the left click; only the sign of the x scale differs below.
            for(int c = 0; c < gameObject.transform.childCount; c++)
            {
                if(gameObject.transform.GetChild(c).gameObject.activeSelf == true)
                {
                    Debug.Log(gameObject.transform.GetChild(c).gameObject.name);

                    GameObject currentHippo = Instantiate(gameObject.transform.GetChild(c).gameObject, mouseWorldPoint, Quaternion.identity);
                    
                    // Negating x mirrors the copy left to right. For example, a child at 1 under a
                    // scale of 2 becomes a copy at -2 in x and 2 in y.
                    currentHippo.transform.localScale = new Vector3(currentHippo.transform.localScale.x * -scaleX, currentHippo.transform.localScale.y * scaleY, 1);
                }
            }        
        }
    } 
   

   
}
