/*
 * Drives the game from standard input: it queues the splash scene, then reads one command per
 * line. "wait SECONDS" steps fixed 0.02 s frames. "drop TAG BIN" and "click NAME [METHOD]" each
 * send a message to an active scene object and then step one frame. The queued scene is built only
 * by the first frame, so until a wait has run, every drop or click reports that its target is not
 * in the scene.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Program
{
    const float frame = 0.02f;

    public static void Main()
    {
        SceneManager.build = Scenes.Build;
        SceneManager.LoadScene(0);
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0)
            {
                continue;
            }
            if (words[0] == "wait" && words.Length == 2)
            {
                // The 0.001 absorbs float error: 1 / 0.02f is just above 50, so "wait 1" gives
                // ceil(49.999) = 50 frames rather than 51.
                for (int i = (int)Math.Ceiling(double.Parse(words[1]) / frame - 0.001); i > 0; i--)
                {
                    Engine.Frame(frame);
                }
                continue;
            }
            string target = words[0] == "drop" && words.Length == 3 ? words[2] : words[0] == "click" && words.Length >= 2 ? words[1] : null;
            if (target == null)
            {
                Console.WriteLine("unknown command: " + line);
                continue;
            }
            GameObject obj = GameObject.Find(target);
            if (obj == null)
            {
                Console.WriteLine("not in the scene: " + target);
                continue;
            }
            if (words[0] == "drop")
            {
                GameObject trash = new GameObject(words[1]);
                trash.tag = words[1];
                obj.SendMessage("OnTriggerEnter2D", trash.AddComponent<Collider2D>());
            }
            else
            {
                obj.SendMessage(words.Length == 2 ? "OnMouseDown" : words[2]);
            }
            Engine.Frame(frame);
        }
    }
}
