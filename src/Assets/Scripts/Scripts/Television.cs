using UnityEngine;
public class Television : MonoBehaviour
{
    public int state;
    public bool hasPlayed;
    public GameObject plane;
    // Start is called before the first frame update
    void Start()
    {
        // Forces the screen off and the state to 1 at start.
        plane.SetActive(false);
        state = 1;
    }

    // Update is called once per frame
    void Update()
    {
        // Function adds one per use; state 1 hides the plane and 2 shows it.
        if(state >= 3)
        {
            state = 1;
        }
        if(state == 1)
        {
            plane.SetActive(false);
        }
        if (state == 2)
        {
            plane.SetActive(true);
        }
    }
}
