/*
 * Loops forever: waits a random time, spawns the Orang prefab at this x and a random height, then
 * a random TempatSampah entry offset left and down.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SpawnKanan2 : MonoBehaviour
{
    public GameObject[] TempatSampah;
    public GameObject Orang;
    // Start is called before the first frame update
    void Start()
    {
        // The coroutine runs until this GameObject is deactivated or destroyed.
        StartCoroutine(DelaySpawn());
    }

    IEnumerator DelaySpawn()
    {
        while (true)
        {
            // The integer overload gives whole seconds 6 to 16, in scaled time.
            float randWaktu = Random.Range(6, 17);
            yield return new WaitForSeconds(randWaktu);
            float yPos = Random.Range(0.7f, -3.1f);
            // Yields 1 to Length-1, so entry 0 is never spawned here.
            int randNum = Random.Range(1, TempatSampah.Length);
            Instantiate(Orang, new Vector3(transform.position.x, yPos, 0), Quaternion.identity);
            Vector3 tempPos = new Vector3(transform.position.x, yPos, 0);
            // With yPos -1 and x 8, the second object lands at (7.7, -1.45).
            tempPos.x -= 0.3f;
            tempPos.y -= 0.45f;
            Instantiate(TempatSampah[randNum], tempPos, Quaternion.identity);
        }

    }
}
