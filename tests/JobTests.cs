/*
 * Builds each scene in code from AC scripts on stub objects, enters triggers through SendMessage,
 * steps frames with Engine.RunFrame, and reads the outcome back from objects or from the statics
 * the stubs keep: the loaded scene, PlayerPrefs and the opened address. Those statics outlive a
 * test, so the constructor, which xunit runs before every test, clears the scene and sets ComLevel
 * to 0. Frames steps only the objects of the scripts it is given, so a script left out gets
 * neither Start nor Update, and the order of that list is the order of Updates within a frame.
 */
using AC;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The engine's statics are shared: one class, so xunit runs the tests one at a time.
public class JobTests
{
    public JobTests()
    {
        SceneManager.loadedScene = null;
        PlayerPrefs.SetInt("ComLevel", 0);
    }

    /// <summary>
    /// Each call gives the script a new object of its own, named after its type, so it gets its own
    /// Start.
    /// </summary>
    static T Add<T>() where T : Component, new()
    {
        return new GameObject(typeof(T).Name).AddComponent<T>();
    }

    /// <summary>
    /// Every component on the trigger's object receives the message, not just the one passed; the
    /// tag defaults to Player.
    /// </summary>
    static void Enter(Component trigger, string tag = "Player")
    {
        trigger.gameObject.SendMessage("OnTriggerEnter", new GameObject("Player") { tag = tag }.AddComponent<Collider>());
    }

    static void Frames(int count, float deltaTime, params Component[] scripts)
    {
        for (int frame = 0; frame < count; frame++)
        {
            // Two scripts sharing one object would put that object in the scene twice, so it would
            // run twice a frame.
            Engine.RunFrame(deltaTime, System.Array.ConvertAll(scripts, script => script.gameObject));
        }
    }

    // A Timer of 1 loads nothing at half a second, the scene at one.
    static string Countdown(Component script)
    {
        // Cleared so that a scene from an earlier Menu in the same test cannot pass the null check
        // or stand in as the result.
        SceneManager.loadedScene = null;
        Frames(1, 0.5f, script);
        Assert.Null(SceneManager.loadedScene);
        Frames(1, 0.5f, script);
        return SceneManager.loadedScene;
    }

    static string Menu()
    {
        MenuLoadManager menu = Add<MenuLoadManager>();
        menu.Timer = 1;
        return Countdown(menu);
    }

    [Fact]
    public void MenuResumesTheSavedLevelOnceTimerHasCountedDown()
    {
        PlayerPrefs.SetInt("ComLevel", 5);
        Assert.Equal("level5", Menu());
    }

    [Fact]
    public void CheckpointSavesItsLevelAndNewGameSavesZero()
    {
        TriggerSetCom trigger = Add<TriggerSetCom>();
        trigger.SetLevelNumber = 2;
        Enter(trigger);
        Assert.Equal("level2", Menu());
        trigger.SetNewGame();
        Assert.Equal("story", Menu());
    }

    [Fact]
    public void NextLevelLoadsItsSceneOnceTimerHasCountedDown()
    {
        MyNextLevel next = Add<MyNextLevel>();
        next.Timer = 1;
        next.SceneNAme = "level3";
        Assert.Equal("level3", Countdown(next));
    }

    [Fact]
    public void SoundPlaysOnceAndItsTriggerIsThenGone()
    {
        MYSoundTrigger sound = Add<MYSoundTrigger>();
        sound.Audio = sound.gameObject.AddComponent<AudioSource>();
        Enter(sound);
        Assert.True(sound.Audio.isPlaying);
        Assert.Null(sound.GetComponent<MYSoundTrigger>());
    }

    [Fact]
    public void DialogShowsEachLineInTurnAndFadesOutAtTheEnd()
    {
        HDK_UIFade fade = Add<HDK_UIFade>();
        Text text = fade.gameObject.AddComponent<Text>();
        MyDialogTrigger dialog = Add<MyDialogTrigger>();
        dialog.infoText = fade.gameObject;
        dialog.TedadDialogs = 2;
        dialog.DialogText = new[] { "a", "b", "c", "d" };
        Enter(dialog);
        // A fadeTime of 0.5 at 0.25 a frame is a step of 0.5, so alpha reaches 1 after these two
        // frames; fade is listed first, so it updates before the dialog in each frame.
        Frames(2, 0.25f, fade, dialog);
        Assert.Equal(("a", 1f), (text.text, fade.alpha));
        foreach (string line in new[] { "b", "c", "d" })
        {
            // Twelve frames of 0.25 give three seconds per line.
            Frames(12, 0.25f, fade, dialog);
            Assert.Equal(line, text.text);
        }
        // That is 3.5 seconds: the fade from 1 needs two frames, and the last line stays in the
        // Text.
        Frames(14, 0.25f, fade, dialog);
        Assert.Equal(("d", 0f), (text.text, fade.alpha));
    }

    [Fact]
    public void SwitchShowsTrueObjectAndHidesFalseObjectWithEitherSideUnassigned()
    {
        foreach ((bool hasTrue, bool hasFalse) in new[] { (true, true), (false, true), (true, false) })
        {
            MyTriggerManager manager = Add<MyTriggerManager>();
            manager.Trueobg = hasTrue ? new GameObject("True") : null;
            manager.Trueobg?.SetActive(false);
            manager.falseObg = hasFalse ? new GameObject("False") : null;
            Enter(manager);
            // An unassigned side reads as null and the ?? default makes its assert pass, so only
            // the assigned side is checked; the script must still not throw on the null one.
            Assert.True(manager.Trueobg?.active ?? true);
            Assert.False(manager.falseObg?.active ?? false);
        }
    }

    [Fact]
    public void OppositeStateFollowsFirstObjectEveryFrame()
    {
        MyCheckActiveOrDeactive check = Add<MyCheckActiveOrDeactive>();
        (check.GObject1, check.GObject2) = (new GameObject("First"), new GameObject("Second"));
        Frames(1, 0.1f, check);
        Assert.False(check.GObject2.active);
        check.GObject1.SetActive(false);
        Frames(1, 0.1f, check);
        Assert.True(check.GObject2.active);
    }

    // Near and hidden, far, near, and a far fourth beyond tedadObject = 3 that is never cycled.
    static GameObject[] Scattered()
    {
        GameObject[] objects = { new GameObject("Near"), new GameObject("Far"), new GameObject("Near"), new GameObject("Beyond") };
        objects[0].SetActive(false);
        // Both far objects sit at x = 50 and everything else, the scripts' own objects too, at the
        // origin: 50 against a distaneToDelete of 10.
        objects[1].transform.position = objects[3].transform.position = new Vector3(50, 0, 0);
        return objects;
    }

    [Fact]
    public void BothCullingScriptsHideFarObjectsAndShowNearOnes()
    {
        MyDistanceToDelete cull = Add<MyDistanceToDelete>();
        (cull.obj, cull.tedadObject, cull.distaneToDelete) = (Scattered(), 3, 10);
        bo other = Add<bo>();
        (other.obj, other.tedadObject, other.distaneToDelete) = (Scattered(), 3, 10);
        Frames(3, 0.1f, cull, other);
        bool[] expected = { true, false, true, true };
        Assert.Equal(expected, System.Array.ConvertAll(cull.obj, o => o.active));
        Assert.Equal(expected, System.Array.ConvertAll(other.obj, o => o.active));
    }

    [Fact]
    public void PlayerIsPinnedToObjectEveryFrame()
    {
        PlayerTransformAfterGamePlay pin = Add<PlayerTransformAfterGamePlay>();
        (pin.Player, pin.Object) = (new GameObject("Player"), new GameObject("Anchor"));
        pin.Object.transform.position = new Vector3(1, 2, 3);
        Frames(1, 0.1f, pin);
        // The stub Vector3 has no == or Equals of its own, so Assert.Equal compares the three
        // fields as struct equality does.
        Assert.Equal(new Vector3(1, 2, 3), pin.Player.transform.position);
    }

    [Fact]
    public void CountdownHidesTheFourObjects()
    {
        timer1 timer = Add<timer1>();
        timer.targetTime = 1;
        GameObject[] hidden = { new GameObject("1"), new GameObject("2"), new GameObject("3"), new GameObject("4") };
        (timer.DeActive1, timer.DeActive2, timer.DeActive3, timer.DeActive4) = (hidden[0], hidden[1], hidden[2], hidden[3]);
        Frames(1, 0.5f, timer);
        Assert.All(hidden, o => Assert.True(o.active));
        Frames(1, 0.5f, timer);
        Assert.All(hidden, o => Assert.False(o.active));
    }

    [Fact]
    public void StoreButtonsOpenTheGamePageInEachStore()
    {
        intentForMarket market = Add<intentForMarket>();
        market.MyketIntent();
        Assert.Equal("http://myket.ir/app/com.lostGirl.pk", Application.openedURL);
        market.BazarIntent();
        Assert.Equal("https://cafebazaar.ir/app/com.lostGirl.pk/?l=fa", Application.openedURL);
    }

    [Fact]
    public void TurnOffHidesTheObjectAndStopsItsUpdatesUntilTurnOn()
    {
        MeActive me = Add<MeActive>();
        // This script is on the same object, so it runs only while that object is active; its
        // Timer is left at its default, and one frame after TurnOn is expected to load level1.
        me.gameObject.AddComponent<MyNextLevel>().SceneNAme = "level1";
        me.TurnOff();
        Frames(1, 0.1f, me);
        Assert.Equal((false, null), (me.gameObject.active, SceneManager.loadedScene));
        me.TurnOn();
        Frames(1, 0.1f, me);
        Assert.Equal((true, "level1"), (me.gameObject.active, SceneManager.loadedScene));
    }

    [Fact]
    public void ColliderNotTaggedPlayerAndComLevelOutOfRangeChangeNothing()
    {
        // The sound, switch and dialog are left unset, so acting on the stranger would throw.
        TriggerSetCom save = Add<TriggerSetCom>();
        save.SetLevelNumber = 4;
        save.gameObject.AddComponent<MYSoundTrigger>();
        save.gameObject.AddComponent<MyTriggerManager>();
        save.gameObject.AddComponent<MyDialogTrigger>();
        // The untagged collider reaches all four scripts on the object.
        Enter(save, "Untagged");
        Assert.Equal(0, PlayerPrefs.GetInt("ComLevel"));
        // 6 lies outside the levels the menu is expected to map, so the scene stays null.
        PlayerPrefs.SetInt("ComLevel", 6);
        Assert.Null(Menu());
    }
}
