using UnityEngine;

public class ScrollRight : MonoBehaviour
{
    public Sprite disablesound, enablesound;
    public SpriteRenderer sr;
    public AudioSource justdance;
    private bool isSound = true;

    // Start is called before the first frame update
    void Start()
    {
        // Replaces whatever sr held in the inspector with this object's own renderer.
        sr = GetComponent<SpriteRenderer>();
        isSound = true;
        // AudioListener.volume is global, so starting this object always sets half volume.
        AudioListener.volume = 0.5f;
    }

    // Update is called once per frame
    void Update()
    {

    }
    void OnMouseDown()
    {
        // Exactly one branch below runs, since neither branch changes isSound.
        isSound = !isSound;
        if (!isSound)
        {
            sr.sprite = disablesound;
            AudioListener.volume = 0.0f;
        }
        if (isSound)
        {
            sr.sprite = enablesound;
            AudioListener.volume = 0.5f;
        }

    }
}
