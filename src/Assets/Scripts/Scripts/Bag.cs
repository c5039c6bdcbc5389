using UnityEngine;

public class Bag : MonoBehaviour
{
    public bool pickedUp;
    public QuestManager qst;

    // Update is called once per frame
    void Update()
    {
        // Once hidden it stops updating, so this runs once.
        if (pickedUp == true)
        {
            qst.bag = true;
            gameObject.SetActive(false);
        }
    }
}
