using UnityEngine;

public class Wardrobe : MonoBehaviour
{
    public int state;
    public Animator _anim;
    public int chance;
    public bool hasBeenOpened;
    public QuestManager mng;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (state >= 3)
        {
            state = 1;
        }
        if(state == 1 && hasBeenOpened == false)
        {
            // Random.Range(1, 3) yields 1 or 2, a 1 in 2 chance, rolled once.
            chance = Random.Range(1, 3);
            hasBeenOpened = true;
            if(chance == 1)
            {
                mng.cloth = true;
            }
        }
        _anim.SetInteger("State", state);
    }
}
