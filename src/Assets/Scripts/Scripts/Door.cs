using UnityEngine;

public class Door : MonoBehaviour
{
    public int state;
    public Animator _anim;

    // Update is called once per frame
    void Update()
    {
        // Wraps 3 back to 1, so after the first use it alternates between 1 and 2.
        if (state >= 3)
        {
            state = 1;
        }
        _anim.SetInteger("State", state);
    }
}
