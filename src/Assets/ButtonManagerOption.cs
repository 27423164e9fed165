/*
 * Toggles a pause panel against its pause button and freezes or resumes game time through
 * Time.timeScale.
 */
using UnityEngine;
using UnityEngine.UI;

public class ButtonManagerOption : MonoBehaviour
{
    public GameObject buttonpause;
    public GameObject panelpause, panelback;
    // Start is called before the first frame update
    void Start()
    {
        // timeScale outlives scene loads, so a scene left while paused would start frozen without
        // this reset.
        Time.timeScale = 1;
        panelpause.SetActive(false);
        buttonpause.SetActive(true);
    }

    public void Pause()
    {
        Time.timeScale = 0;
        panelpause.SetActive(true);
        buttonpause.SetActive(false);
    }
    public void Continue()
    {
        Time.timeScale = 1;
        panelpause.SetActive(false);
        buttonpause.SetActive(true);
    }
}
