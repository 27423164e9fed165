/*
 * Swaps a pause panel and its pause button without changing Time.timeScale, and loads the
 * HousePlay scene when this object is clicked.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Manager : MonoBehaviour
{
    public GameObject buttonpause;
    public GameObject panelpause, panelback;

    public void Pause()
    {

        panelpause.SetActive(true);
        buttonpause.SetActive(false);
    }
    public void Continue()
    {

        panelpause.SetActive(false);
        buttonpause.SetActive(true);
    }
    public void OnMouseDown()
    {

        panelpause.SetActive(false);
        Application.LoadLevel("HousePlay");
    }
}
