/*
 * Runs the end of each day. When the timer reaches zero, the run is marked lost and the saved day
 * is reset to 0. When the player enters the object tagged End with all 50 quest points, the timer
 * stops, a message is shown and the next day is saved. Either way the result panel animates in,
 * and pressing E starts LoadLevel's loading coroutine.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class End : MonoBehaviour
{
    public Animator _anim;
    public QuestManager qst;
    public Timer time;
    public Text text1, text2;
    public bool finished;
    public bool lost;
    public LoadLevel levelLoader;
    public GameObject one, two;
    // Start is called before the first frame update
    void Start()
    {
        Cursor.lockState = CursorLockMode.Locked;
        Cursor.visible = false;
        time.GetComponent<Timer>();
    }

    // Update is called once per frame
    void Update()
    {
        if (finished == true && Input.GetKeyDown(KeyCode.E))
        {
            levelLoader.GetComponent<LoadLevel>().LoadingSceneExample();
            one.SetActive(false);
            two.SetActive(false);
        }
        if (lost == true && Input.GetKeyDown(KeyCode.E))
        {
            levelLoader.GetComponent<LoadLevel>().LoadingSceneExample();
            one.SetActive(false);
            two.SetActive(false);
        }
        // This is checked every frame, so while time stays at or below zero the day-0 reset is
        // written to PlayerPrefs again and again.
        if (time.time <= 0)
        {
            lost = true;
            time.day = 0;
            PlayerPrefs.SetInt("day", 0);
            text1.text = "You got fired!";
            text2.text = "Press E start from beggining";
            _anim.SetInteger("State", 1);
            lost = true;
        }
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.tag == "End" && qst.points == 50)
        {
            qst.GetComponent<QuestManager>().houseCompl.SetActive(true);
            time.GetComponent<Timer>().Finish();
            // A day of exactly 6 takes this first branch. For example, day 6 shows the next-day
            // text and is saved as 7.
            if(time.day <= 6)
            {
                text1.text = "Congratulations, you didn't get fired.";
                text2.text = "Next day.Press E.";
            }
            else if(time.day >= 6)
            {
                text1.text = "Congratulations, you completed last day, you can still continue if you want!";
                text2.text = "Press E";
            }
            _anim.SetInteger("State", 1);
            time.day++;
            PlayerPrefs.SetInt("day", time.day);
            finished = true;
        }
    }
}
