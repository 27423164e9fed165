/*
 * Holds the score that other components change and redraws it every frame, mutes the listed audio
 * sources when saved sound is off, and runs a start countdown.
 */
using UnityEngine.SceneManagement;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class GameManager : MonoBehaviour
{
    public int score;
    public int maxScore;
    public Text ScoreTxt;
    public AudioSource[] sumberSuara;

    public Text tempNumber;
    int number = 5;


    // Start is called before the first frame update
    void Start()
    {
        // A missing key reads as 1, so sound stays on until 0 is saved.
        if (PlayerPrefs.GetInt("isSound1", 1) == 0)
        {
            for (int i = 0; i < sumberSuara.Length; i++)
            {
                sumberSuara[i].enabled = false;
            }
        }
        StartCoroutine(PopUp());
    }
    IEnumerator PopUp()
    {
        // Shows 5, 4, 3, 2, 1 for a second each, then hides the text; the wait uses scaled time,
        // so a zero timeScale halts it.
        while (number > 0)
        {
            tempNumber.text = number.ToString();
            yield return new WaitForSeconds(1f);
            number -= 1;
        }
        tempNumber.gameObject.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        ScoreTxt.text = score + "/" + maxScore;
    }
}
