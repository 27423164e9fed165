/*
 * Scores 2D objects dropped into a bin by their tag, adding points for non-rec items and taking
 * points for the other listed kinds.
 */
using UnityEngine;

public class nonrec : MonoBehaviour
{
    /// <summary>
    /// Score lives on this shared GameManager, so it must be assigned or any scoring tag throws a
    /// NullReferenceException.
    /// </summary>
    public GameManager manager;
    
    
    public AudioClip suaraBenar;
    public AudioClip suaraSalah;
    /// <summary>
    /// Unity calls this when a collider enters this trigger; the Animator and AudioSource must sit
    /// on this same object.
    /// </summary>
    void OnTriggerEnter2D(Collider2D sampah)
    {
        print(sampah.name);
        // The lid animation plays for every entering collider, before any tag is checked.
        GetComponent<Animator>().SetTrigger("kebuka");
        if(sampah.tag=="non-rec")
        {
            GetComponent<AudioSource>().PlayOneShot(suaraBenar);
            // For example, a score of 20 becomes 30.
            manager.score+=10;
            Destroy(sampah.gameObject);
        }else if (sampah.tag=="nonOrganik")
        {
            GetComponent<AudioSource>().PlayOneShot(suaraSalah);
            // Each wrong tag costs 5, so a score of 30 becomes 25.
            manager.score-=5;
            Destroy(sampah.gameObject);
        }else if (sampah.tag=="logam")
        {
            GetComponent<AudioSource>().PlayOneShot(suaraSalah);
            manager.score-=5;
            Destroy(sampah.gameObject);
        }else if (sampah.tag=="plastik")
        {
            GetComponent<AudioSource>().PlayOneShot(suaraSalah);
            manager.score-=5;
            Destroy(sampah.gameObject);
        }else if (sampah.tag=="paper")
        {
            GetComponent<AudioSource>().PlayOneShot(suaraSalah);
            manager.score-=5;
            Destroy(sampah.gameObject);
        }else if (sampah.tag=="organik")
        {
            GetComponent<AudioSource>().PlayOneShot(suaraSalah);
            manager.score-=5;
            Destroy(sampah.gameObject);
        }else if (sampah.tag=="kaca")
        {
            // A collider whose tag isn't listed here is left in place and doesn't change the
            // score.
            GetComponent<AudioSource>().PlayOneShot(suaraSalah);
            manager.score-=5;
            Destroy(sampah.gameObject);
        }
    }
}
