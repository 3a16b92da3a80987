/*
 * Makes the selected gun bob up and down. Start resets the shared gun index, upDownMove switches
 * on bobbing and rotation only for the matching object, and Update then moves it each frame.
 */
using UnityEngine;

public class UpDownGun : MonoBehaviour
{
    private float angle;
    private float y;

    private bool moveUpDown;

    private float maxUpAndDown = 0.003f;
    private float speed = 70f;

    private GameObject[] gunConfig = new GameObject[5];

    // Start is called before the first frame update
    void Start()
    {
        UpgradePage.indexForGuns = 0;
    }

    void upDownMove()
    {
        // Index 0 matches an object named "Sniper1".
        if(this.gameObject.name == "Sniper" + (UpgradePage.indexForGuns + 1))
        {
            this.GetComponent<CarRotator>().enabled = true;
            this.moveUpDown = true;  
        }

        // Runs whether or not the name matched.
        this.GetComponent<Animator>().enabled = false;

    }

    // Update is called once per frame
    void Update()
    {   
        if (!this.moveUpDown)
        {
            return;
        }

        this.angle += this.speed * Time.deltaTime;
        if (this.angle > 360f)
        {
            this.angle -= 360f;
        }

        this.y = this.maxUpAndDown * Mathf.Sin(this.angle * Mathf.Deg2Rad);
        // The sine value is added to the current height every frame, so the height drifts up and
        // back instead of sitting at a fixed offset.
        transform.position = new Vector3(transform.position.x, transform.position.y + this.y, transform.position.z);    
    }
}
