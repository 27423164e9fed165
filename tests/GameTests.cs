/*
 * Checks the game through the stub engine with xUnit: each test opens a scene, steps frames, sends
 * the messages a click or trigger contact would, and reads objects, texts, time scale and volume.
 * The engine's state is static and shared by all tests, so every test reloads its scene through
 * Open. The helpers reach scripts by the object names that Scenes.Build gives them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class GameTests
{
    const float frame = 0.02f;

    static readonly string[] tags = { "organik", "nonOrganik", "kaca", "logam", "plastik", "paper", "non-rec" };

    /// <summary>
    /// LoadScene only queues the load, so the frame run here is what builds the scene. The build
    /// callback is set again because one test replaces it with a wrapper.
    /// </summary>
    static void Open(int index)
    {
        Time.timeScale = 1;
        SceneManager.build = Scenes.Build;
        SceneManager.LoadScene(index);
        Engine.Frame(frame);
    }

    static void Run(float seconds)
    {
        // Rounds to whole frames: 3.1 s gives 155 frames and 25 s gives 1250.
        for (int i = (int)Math.Round(seconds / frame); i > 0; i--)
        {
            Engine.Frame(frame);
        }
    }

    static T Script<T>()
    {
        // Throws if the object is missing or hidden, since Find returns only active objects.
        return GameObject.Find(typeof(T).Name).GetComponent<T>();
    }

    static void Drop(string tag, string bin)
    {
        GameObject trash = new GameObject(tag);
        trash.tag = tag;
        GameObject.Find(bin).SendMessage("OnTriggerEnter2D", trash.AddComponent<Collider2D>());
    }

    [Fact]
    public void SplashZoomsInThenOpensThePlayScene()
    {
        Open(0);
        Camera camera = GameObject.Find("Main Camera").GetComponent<Camera>();
        // 155 frames run here, and the camera reference stays readable after its object has left
        // the scene.
        Run(3.1f);
        Assert.True(camera.fieldOfView < 60);
        Assert.Null(GameObject.Find("Main Camera"));
        Assert.NotNull(GameObject.Find("GameManager"));
    }

    [Fact]
    public void CountdownGoesFromFiveToOneThenHidesAndScoreLineShowsTheScore()
    {
        Open(1);
        Text countdown = GameObject.Find("Countdown").GetComponent<Text>();
        List<string> seen = new List<string> { countdown.text };
        // 300 frames make six seconds at scale 1. Only changes of the text are recorded, so each
        // digit must appear once and in order.
        for (int i = 0; i < 300; i++)
        {
            Engine.Frame(frame);
            if (countdown.text != seen.Last())
            {
                seen.Add(countdown.text);
            }
        }
        Assert.Equal(new[] { "5", "4", "3", "2", "1" }, seen);
        Assert.False(countdown.gameObject.activeSelf);
        GameManager manager = Script<GameManager>();
        manager.score = 20;
        Engine.Frame(frame);
        Assert.Equal("20/100", manager.ScoreTxt.text);
    }

    [Theory]
    [InlineData("Organik", "organik")]
    [InlineData("NonOrganik", "nonOrganik")]
    [InlineData("Kaca", "kaca")]
    [InlineData("Logam", "logam")]
    [InlineData("Paper", "paper")]
    [InlineData("Plastik", "plastik")]
    [InlineData("nonrec", "non-rec")]
    public void BinScoresItsOwnTrashAndTakesFiveForEveryOtherBinsTrash(string bin, string own)
    {
        Open(1);
        GameManager manager = Script<GameManager>();
        // Own trash adds 10 and its object is removed. Each of the six other tags then takes 5,
        // giving 10 - 30 = -20, and an unknown tag leaves the score unchanged.
        Drop(own, bin);
        Assert.Equal(10, manager.score);
        Assert.Null(GameObject.Find(own));
        foreach (string tag in tags.Where(t => t != own))
        {
            Drop(tag, bin);
        }
        Assert.Equal(10 - 5 * 6, manager.score);
        Drop("sampah", bin);
        Assert.Equal(10 - 5 * 6, manager.score);
    }

    [Fact]
    public void EverySpawnerCreatesAPersonWithTrashBesideIt()
    {
        Open(1);
        string[] spawners = { "SpawnerKiriScript", "SpawnKiriPark", "responkiri", "responkirimarket", "SpawnerKananScript", "SpawnKananPark", "SpawnKanan2", "responkanan", "responkananmarket" };
        for (int i = 0; i < spawners.Length; i++)
        {
            // Spreading spawners 10 units apart lets each clone be matched to its spawner by x;
            // for example, the fourth, responkirimarket, is checked at x = 30.
            GameObject.Find(spawners[i]).transform.position = new Vector3(i * 10, 0, 0);
        }
        Run(25);
        for (int i = 0; i < spawners.Length; i++)
        {
            Assert.Contains(GameObject.scene, o => o.name.StartsWith("Orang") && o.name.EndsWith("(Clone)") && o.transform.position.x == i * 10);
            // Trash need only lie within 1 unit of its spawner, while the person must sit exactly
            // on it.
            Assert.Contains(GameObject.scene, o => tags.Contains(o.tag) && o.GetComponent<Collider2D>() != null && Math.Abs(o.transform.position.x - i * 10) < 1);
        }
    }

    [Fact]
    public void PauseStopsTimeAndShowsThePanelUntilContinue()
    {
        Open(1);
        ButtonManagerOption options = Script<ButtonManagerOption>();
        Text countdown = GameObject.Find("Countdown").GetComponent<Text>();
        options.gameObject.SendMessage("Pause");
        Assert.Equal(0, Time.timeScale);
        Assert.True(options.panelpause.activeSelf);
        Assert.False(options.buttonpause.activeSelf);
        int objects = GameObject.scene.Count;
        // At scale 0 the frames add no time, so 20 s of them must leave the object count and the
        // countdown unchanged.
        Run(20);
        Assert.Equal(objects, GameObject.scene.Count);
        Assert.Equal("5", countdown.text);
        options.gameObject.SendMessage("Continue");
        Assert.Equal(1, Time.timeScale);
        Assert.False(options.panelpause.activeSelf);
        Assert.True(options.buttonpause.activeSelf);

        // Manager was given the same button and panel, so its effect is read through options'
        // fields.
        GameObject manager = GameObject.Find("Manager");
        manager.SendMessage("Pause");
        Assert.True(options.panelpause.activeSelf);
        Assert.False(options.buttonpause.activeSelf);
        manager.SendMessage("Continue");
        Assert.False(options.panelpause.activeSelf);
        Assert.True(options.buttonpause.activeSelf);
    }

    [Fact]
    public void SceneButtonsLoadTheirScenes()
    {
        Open(1);
        string loaded = null;
        // The wrapper records the requested name and still builds, so a named request rebuilds the
        // play scene and EncyBtn exists again for the second click.
        SceneManager.build = (name, index) =>
        {
            loaded = name;
            Scenes.Build(name, index);
        };
        GameObject.Find("Manager").SendMessage("OnMouseDown");
        Engine.Frame(frame);
        Assert.Equal("HousePlay", loaded);
        GameObject.Find("EncyBtn").SendMessage("OnMouseDown");
        Engine.Frame(frame);
        Assert.Equal("Ensiklopedia", loaded);
    }

    [Fact]
    public void PopUpShowsOnClickAndHidesOnClickBack()
    {
        Open(1);
        ContohBtnPopUpScript popUp = Script<ContohBtnPopUpScript>();
        popUp.gameObject.SendMessage("Click");
        Assert.True(popUp.PopUp.activeSelf);
        popUp.gameObject.SendMessage("ClickBack");
        Assert.False(popUp.PopUp.activeSelf);
    }

    [Theory]
    [InlineData("ScrollR")]
    [InlineData("ScrollRight")]
    public void SoundToggleMutesThenRestoresTheVolume(string toggle)
    {
        Open(1);
        GameObject button = GameObject.Find(toggle);
        SpriteRenderer renderer = button.GetComponent<SpriteRenderer>();
        // AudioListener.volume is static and Open leaves it as it was, so whatever this test sets
        // carries into later tests.
        button.SendMessage("OnMouseDown");
        Assert.Equal(0, AudioListener.volume);
        Assert.Equal("disablesound", renderer.sprite.name);
        button.SendMessage("OnMouseDown");
        Assert.Equal(0.5f, AudioListener.volume);
        Assert.Equal("enablesound", renderer.sprite.name);
    }

    [Fact]
    public void SoundPreferenceZeroSwitchesEverySourceOffAndDropsStillScore()
    {
        Open(1);
        Assert.All(Script<GameManager>().sumberSuara, s => Assert.True(s.enabled));
        // The stub PlayerPrefs reads this file from the working directory. The finally block
        // deletes it so no other test sees sound off, and the checks after it rely on the value
        // having been read during Open's frame.
        File.WriteAllText("PlayerPrefs.txt", "isSound1=0\n");
        try
        {
            Open(1);
        }
        finally
        {
            File.Delete("PlayerPrefs.txt");
        }
        GameManager manager = Script<GameManager>();
        Assert.Equal(8, manager.sumberSuara.Length);
        Assert.All(manager.sumberSuara, s => Assert.False(s.enabled));
        Drop("organik", "Organik");
        Assert.Equal(10, manager.score);
    }
}
