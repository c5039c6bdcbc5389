using UnityEngine;

public class KeyCase : MonoBehaviour
{
    public Animator _anim;
    public int state;
    public int chance;
    public bool hasBeenOpened;
    public QuestManager qst;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Cycles the state 1, 2, 1, 2 as Function adds one on each use.
        if (state >= 3)
        {
            state = 1;
        }
        // The roll happens only on the first opening, so reopening never rerolls.
        if (state == 1 && hasBeenOpened == false)
        {
            chance = Random.Range(0, 3);
            hasBeenOpened = true;
        }
        if (state == 1 && chance <= 3)
        {
            // QuestManager counts keys only once, however many frames this sets it.
            qst.GetComponent<QuestManager>().keys =true;
        }
        _anim.SetInteger("State", state);
    }
}
