using UnityEngine;

public class ContohBtnPopUpScript : MonoBehaviour
{
    public GameObject PopUp;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Click and ClickBack only toggle PopUp; game time keeps running while it shows.
    /// </summary>
    public void Click()
    {
        PopUp.SetActive(true);
    }

    public void ClickBack()
    {
        PopUp.SetActive(false);
    }
}
