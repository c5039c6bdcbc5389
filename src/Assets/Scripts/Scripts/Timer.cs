/*
 * Counts the day's time down once per second and shows it as text. The starting value comes from
 * timegallery, chosen by the saved day, and End calls Finish to stop the count.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class Timer : MonoBehaviour
{
    public int day;
    public bool working;
    public float[] timegallery;
    public float time;
    public Text timeTxt;
    // Start is called before the first frame update
    void Start()
    {
        working = true;
        // The coroutine's first decrement runs at once, before time is assigned below, so that
        // tick is lost.
        StartCoroutine(countdown());
        day = PlayerPrefs.GetInt("day");
        if (day < 6)
        {
            time = timegallery[day];
        }
        else if (day >= 6)
        {
            time = timegallery[5];
        }
    }
    // Update is called once per frame
    void Update()
    {
        timeTxt.text = time + " seconds remaining.";
    }
    public void Finish()
    {
        working = false;
        StopCoroutine("countdown");
        Debug.Log("tajmr");
    }
    IEnumerator countdown()
    {
        working = true;
        while (working)
        {
            time--;
            yield return new WaitForSeconds(1);
        }
        yield return new WaitForSeconds(1);
    }
}
