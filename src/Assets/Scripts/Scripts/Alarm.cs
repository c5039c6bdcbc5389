using UnityEngine;

public class Alarm : MonoBehaviour
{
    public bool turnedOff;
    public QuestManager qst;

    // Update is called once per frame
    void Update()
    {
        // Sets the quest flag every frame while turned off and never clears it.
        if (turnedOff == true)
        {
            qst.alarm = true;
        }
    }
}
