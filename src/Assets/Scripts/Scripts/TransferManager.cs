using UnityEngine;

public class TransferManager : MonoBehaviour
{
    public Function triggered;
    // Start is called before the first frame update
    void Start()
    {
        
    }
    // Update is called once per frame
    void Update()
    {
        // ObjectDetection sets triggered when E is pressed on a tagged object.
        if (triggered != null)
        {
            triggered.GetComponent<Function>().Work();
            triggered.GetComponent<Function>().hasFinishedWork = false;
            if (triggered.GetComponent<Function>().hasFinishedWork = true)
            {
                triggered = null;
            }
        }
    }
}
