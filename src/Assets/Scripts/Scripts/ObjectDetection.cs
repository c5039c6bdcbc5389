/*
 * Each frame, casts a ray from the mouse position out to 3 units and shows the hit object's tag as
 * its name. On E, it hands that object's Function to TransferManager to run.
 */
using UnityEngine;
using UnityEngine.UI;

public class ObjectDetection : MonoBehaviour
{
    public Text nameText;
    public TransferManager transfer;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        RaycastHit hit;
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        // On a miss, the name text keeps whatever it last showed.
        if (Physics.Raycast(ray, out hit, 3))
        {
            if (hit.collider.gameObject.tag != "Untagged")
            {
                nameText.text = hit.collider.gameObject.tag;
            }
            else
            {
                nameText.text = string.Empty;
            }
            if (Input.GetKeyDown(KeyCode.E) && hit.collider.gameObject.tag != "Untagged")
            {
                transfer.triggered = hit.collider.gameObject.GetComponent<Function>();
            }
        }
    }
}
