using UnityEngine;

public class Light : MonoBehaviour
{
    public int state;
    public GameObject LIght;
    public int prevInt;
    // Start is called before the first frame update
    void Start()
    {
        // Forces the light off and the state to 1 at start.
        LIght.SetActive(false);
        state = 1;
    }

    // Update is called once per frame
    void Update()
    {
        // Function adds one per use; state 1 is off and 2 is on.
        if (state >= 3)
        {
            state = 1;
        }
        if (state == 1)
        {
            LIght.SetActive(false);
        }
        if(state == 2)
        {
            LIght.SetActive(true);
        }
    }
}
