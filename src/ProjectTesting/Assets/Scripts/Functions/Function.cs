/*
 * Performs the interaction for an object the player activated. TransferManager calls Work on the
 * Function stored in triggered, which picks a component by this object's tag and either adds 1 to
 * its state or sets its flag. Drawer, Oven, Light and Television wrap state from 3 back to 1, so
 * repeated presses alternate between 1 and 2.
 */
using UnityEngine;

public class Function : MonoBehaviour
{
    public bool hasFinishedWork;
    public TransferManager transferMng;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void Work()
    {
        // Without a TransferManager reference, nothing happens and hasFinishedWork is left
        // unchanged.
        if (transferMng != null)
        {
            Debug.Log("Pracuju");
            if (this.gameObject.tag == "Door")
            {
                // The component is looked up on triggered rather than on this object.
                // ObjectDetection sets triggered to the Function of the object hit, so both are
                // normally the same object.
                transferMng.triggered.GetComponent<Door>().state += 1;
            }
            else if (this.gameObject.tag == "Drawer")
            {
                transferMng.triggered.GetComponent<Drawer>().state += 1;
            }
            else if (this.gameObject.tag == "Oven")
            {
                transferMng.triggered.GetComponent<Oven>().state += 1;
            }
            else if (this.gameObject.tag == "Curtain")
            {
                transferMng.triggered.GetComponent<Curtain>().state += 1;
            }
            else if (this.gameObject.tag == "Light")
            {
                transferMng.triggered.GetComponent<Light>().state += 1;
            }
            else if (this.gameObject.tag == "Wardrobe")
            {
                transferMng.triggered.GetComponent<Wardrobe>().state += 1;
            }
            else if (this.gameObject.tag == "Key Case")
            {
                transferMng.triggered.GetComponent<KeyCase>().state += 1;
            }
            else if (this.gameObject.tag == "Fridge")
            {
                transferMng.triggered.GetComponent<Fridge>().state += 1;
            }
            else if (this.gameObject.tag == "Washing Machine")
            {
                transferMng.triggered.GetComponent<WashingMachine>().state += 1;
            }
            else if (this.gameObject.tag == "Alarm")
            {
                transferMng.triggered.GetComponent<Alarm>().turnedOff = true;
            }
            else if (this.gameObject.tag == "Bag")
            {
                transferMng.triggered.GetComponent<Bag>().pickedUp = true;
            }
            else if (this.gameObject.tag == "Television")
            {
                transferMng.triggered.GetComponent<Television>().state += 1;
            }
            // This is set even when the tag matches no branch.
            hasFinishedWork = true;
        }
    }
}
