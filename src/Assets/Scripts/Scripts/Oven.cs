using UnityEngine;

public class Oven : MonoBehaviour
{
    public int state;
    public Animator _anim;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Function adds one per use, so the state cycles 1, 2, 1, 2.
        if (state >= 3)
        {
            state = 1;
        }
        _anim.SetInteger("State", state);
    }
}
