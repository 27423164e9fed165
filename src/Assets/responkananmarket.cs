/*
 * Loops forever: after a random wait, spawns one random Orang entry at this x and a random height,
 * then the TempatSampah prefab left of and below it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class responkananmarket : MonoBehaviour
{
    public GameObject TempatSampah;
    public GameObject[] Orang;
    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine(DelaySpawn());
    }

    IEnumerator DelaySpawn()
    {
        while (true)
        {
            // Integer overload gives whole seconds 1 to 24, paused while timeScale is 0.
            float randWaktu = Random.Range(1, 25);
            yield return new WaitForSeconds(randWaktu);
            float yPos = Random.Range(-1.02f, 0.1f);
            // Chooses from all entries, 0 to Length-1.
            int randNum = Random.Range(0, Orang.Length);
            Instantiate(Orang[randNum], new Vector3(transform.position.x, yPos, 0), Quaternion.identity);
            Vector3 tempPos = new Vector3(transform.position.x, yPos, 0);
            // With yPos 0 and x 8 this gives (7.4, -1.12).
            tempPos.x -= 0.6f;
            tempPos.y -= 1.12f;
            Instantiate(TempatSampah, tempPos, Quaternion.identity);
        }

    }
}
