using UnityEngine;
using UnityEngine.SceneManagement;

public class Splashscreen : MonoBehaviour
{
    Camera cams;
    float timer;
    public int level = 1;
    public float waktu = 3;
    public float waktudelay = 2;
    public float zoom_speed = 0.3f;

    // Start is called before the first frame update
    void Start()
    {
        cams = GetComponent<Camera>();
        timer = 0;
    }

    // Update is called once per frame
    void Update()
    {
        timer += Time.deltaTime;
        // Not scaled by deltaTime, so the zoom depends on frame rate: 0.3 per frame is 18 degrees
        // per second at 60 fps.
        cams.fieldOfView -= zoom_speed;

        if (timer > waktudelay && timer < waktu)
        {

        }

        else if (timer > waktu)
        {
            // level is a build index; with the defaults, the scene at index 1 loads once 3 seconds
            // have passed.
            Application.LoadLevel(level);
        }

    }
}
