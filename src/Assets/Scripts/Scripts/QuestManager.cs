/*
 * Turns five task flags, set by other scripts, into points and completion markers, and opens the
 * end collider once all five are done.
 */
using UnityEngine;

public class QuestManager : MonoBehaviour
{
    public int points;
    public bool alarm, cloth, food, keys, bag;
    public bool qst1, qst2, qst3, qst4, qst5;
    public GameObject alarmCompl, clothCompl, foodCompl, bagCompl, keyCompl, houseCompl;
    public GameObject end;
    // Start is called before the first frame update
    void Start()
    {
        
    }
    // Update is called once per frame
    void Update()
    {
        // Each qst flag latches its task, so the task adds 10 points only once even though its
        // flag stays true; five tasks give exactly 50.
        if (cloth == true && qst1 == false)
        {
            clothCompl.SetActive(true);
            points += 10;
            qst1 = true;
        }
        if (food == true && qst2 == false)
        {
            foodCompl.SetActive(true);
            points += 10;
            qst2 = true;
        }
        if (keys == true && qst3 == false)
        {
            keyCompl.SetActive(true);
            points += 10;
            qst3 = true;
        }
        if (alarm == true && qst4 == false)
        {
            alarmCompl.SetActive(true);
            points += 10;
            qst4 = true;
        }
        if (bag == true && qst5 == false)
        {
            bagCompl.SetActive(true);
            points += 10;
            qst5 = true;
        }
        // Making the collider a trigger is what lets End.OnTriggerEnter fire; below 50 it stays
        // solid.
        if (points == 50)
        {
            end.GetComponent<BoxCollider>().isTrigger = true;
        }
        else
        {
            end.GetComponent<BoxCollider>().isTrigger = false;
        }
    }
}
