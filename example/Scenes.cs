/*
 * Builds each scene's objects for the stub SceneManager's callback. A request with no name and
 * index 0 gives the splash camera, and any other name or index builds the same play scene. Each
 * script sits on a new object named after its type, which is how GameObject.Find and the tests
 * reach it. Script fields are filled by reflection through Wire.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>
    /// Order matters: the spawners receive prefabs in this order, so trash[0] is the organik
    /// prefab.
    /// </summary>
    static readonly string[] trashTags = { "organik", "nonOrganik", "kaca", "logam", "plastik", "paper", "non-rec" };

    public static void Build(string name, int index)
    {
        if (name == null && index == 0)
        {
            GameObject camera = new GameObject("Main Camera");
            camera.AddComponent<Camera>().fieldOfView = 60;
            camera.AddComponent<Splashscreen>();
            return;
        }

        GameManager manager = Add<GameManager>();
        manager.maxScore = 100;
        manager.ScoreTxt = new GameObject("Score").AddComponent<Text>();
        manager.tempNumber = new GameObject("Countdown").AddComponent<Text>();
        // Music comes first, then one source per bin, so sumberSuara ends up holding eight
        // sources.
        List<AudioSource> sources = new List<AudioSource> { new GameObject("Music").AddComponent<AudioSource>() };
        AudioClip benar = new AudioClip { name = "benar" };
        AudioClip salah = new AudioClip { name = "salah" };
        foreach (Type bin in new[] { typeof(Organik), typeof(NonOrganik), typeof(Kaca), typeof(Logam), typeof(Paper), typeof(Plastik), typeof(nonrec) })
        {
            Component script = Add(bin);
            script.gameObject.AddComponent<Animator>();
            sources.Add(script.gameObject.AddComponent<AudioSource>());
            Wire(script, "manager", manager);
            Wire(script, "suaraBenar", benar);
            Wire(script, "suaraSalah", salah);
        }
        manager.sumberSuara = sources.ToArray();

        // Prefab objects stay out of the scene, so Find and the frame loop never see them.
        GameObject[] trash = trashTags.Select(Trash).ToArray();
        GameObject[] people = { GameObject.Prefab("Orang"), GameObject.Prefab("Orang2") };
        foreach (Type spawner in new[] { typeof(SpawnerKiriScript), typeof(SpawnKiriPark), typeof(responkiri), typeof(responkirimarket), typeof(SpawnerKananScript), typeof(SpawnKananPark), typeof(SpawnKanan2), typeof(responkanan), typeof(responkananmarket) })
        {
            Component script = Add(spawner);
            // Names containing kiri, in any case, go to x = -8 and the rest to 8; for example,
            // responkirimarket goes to -8 and SpawnKanan2 to 8.
            script.transform.position = new Vector3(spawner.Name.Contains("kiri", StringComparison.OrdinalIgnoreCase) ? -8 : 8, 0, 0);
            bool respon = spawner.Name.StartsWith("respon");
            // respon types get one trash prefab and both people, while the others get every trash
            // prefab and one person, so each type's fields must accept the kind of value passed
            // here.
            Wire(script, "TempatSampah", respon ? trash[0] : trash);
            Wire(script, "Orang", respon ? people : people[0]);
        }

        GameObject pauseButton = new GameObject("PauseButton");
        GameObject pausePanel = new GameObject("PausePanel");
        ButtonManagerOption options = Add<ButtonManagerOption>();
        options.buttonpause = pauseButton;
        options.panelpause = pausePanel;
        Manager back = Add<Manager>();
        back.buttonpause = pauseButton;
        back.panelpause = pausePanel;
        ContohBtnPopUpScript popUp = Add<ContohBtnPopUpScript>();
        popUp.PopUp = new GameObject("PopUp");
        popUp.PopUp.SetActive(false);
        Add<EncyBtn>();

        Sprite enable = new Sprite { name = "enablesound" };
        Sprite disable = new Sprite { name = "disablesound" };
        foreach (Type toggle in new[] { typeof(ScrollR), typeof(ScrollRight) })
        {
            Component script = Add(toggle);
            script.gameObject.AddComponent<SpriteRenderer>().sprite = enable;
            Wire(script, "enablesound", enable);
            Wire(script, "disablesound", disable);
        }
    }

    static T Add<T>() where T : Component
    {
        return (T)Add(typeof(T));
    }

    static Component Add(Type script)
    {
        return new GameObject(script.Name).AddComponent(script);
    }

    static void Wire(Component script, string field, object value)
    {
        // GetField matches public fields by exact name. A missing field gives null and the call
        // throws, and SetValue also throws for a value of the wrong type.
        script.GetType().GetField(field).SetValue(script, value);
    }

    static GameObject Trash(string tag)
    {
        GameObject prefab = GameObject.Prefab(tag);
        prefab.tag = tag;
        prefab.AddComponent<Collider2D>();
        return prefab;
    }
}
