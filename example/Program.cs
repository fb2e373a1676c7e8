// Plays the engine's part on one level built in code, printing what the scripts did.
using System;
using AC;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// Adds a GameObject whose Transform sits at x on the x-axis, with y and z at zero, so the
// distances below are plain differences in x.
GameObject Place(string name, float x = 0)
{
    GameObject placed = new GameObject(name);
    placed.transform.position = new Vector3(x, 0, 0);
    return placed;
}

// Steps the given objects in frames of 0.25 seconds until the total reaches seconds: Run(1) gives
// four frames, Run(6) gives 24 and Run(0.25f) gives one.
void Run(float seconds, params GameObject[] scene)
{
    for (float time = 0; time < seconds; time += 0.25f)
    {
        Engine.RunFrame(0.25f, scene);
    }
}

void Show(params GameObject[] objects)
{
    Console.WriteLine("  " + string.Join(", ", Array.ConvertAll(objects, o => o.name + (o.active ? " shown" : " hidden"))));
}

void Menu()
{
    // A new menu object on each call, so its script gets a fresh Start, and a Timer of 1 is what
    // one Run(1) counts down.
    GameObject menu = new GameObject("Menu");
    menu.AddComponent<MenuLoadManager>().Timer = 1;
    Run(1, menu);
    Console.WriteLine($"Menu, ComLevel {PlayerPrefs.GetInt("ComLevel")}: loads {SceneManager.loadedScene}");
}

Menu();
// Tagged Player because the tests expect these triggers to ignore any other collider.
Collider player = Place("Player").AddComponent<Collider>();
player.gameObject.tag = "Player";
GameObject spawn = Place("Spawn", 3);
PlayerTransformAfterGamePlay pin = spawn.AddComponent<PlayerTransformAfterGamePlay>();
(pin.Player, pin.Object) = (player.gameObject, spawn);
// Seen from x = 3, where the spawn stands and the player is pinned, the trees lie 2, 37 and 5
// away, so only Tree2 is past the distance of 20.
GameObject[] trees = { Place("Tree1", 5), Place("Tree2", 40), Place("Tree3", 8) };
MyDistanceToDelete treeCulling = spawn.AddComponent<MyDistanceToDelete>();
(treeCulling.obj, treeCulling.tedadObject, treeCulling.distaneToDelete) = (trees, 3, 20);
// The rocks lie 57 and 1 from x = 3, so Rock1 is the far one.
GameObject[] rocks = { Place("Rock1", 60), Place("Rock2", 4) };
bo rockCulling = spawn.AddComponent<bo>();
(rockCulling.obj, rockCulling.tedadObject, rockCulling.distaneToDelete) = (rocks, 2, 20);

TriggerSetCom checkpoint = Place("Checkpoint").AddComponent<TriggerSetCom>();
checkpoint.SetLevelNumber = 2;
MYSoundTrigger sound = Place("Speaker").AddComponent<MYSoundTrigger>();
AudioSource audio = sound.Audio = sound.gameObject.AddComponent<AudioSource>();
GameObject info = Place("InfoText");
Text text = info.AddComponent<Text>();
HDK_UIFade fade = info.AddComponent<HDK_UIFade>();
MyDialogTrigger dialog = Place("DialogZone").AddComponent<MyDialogTrigger>();
(dialog.infoText, dialog.TedadDialogs) = (info, 2);
dialog.DialogText = new[] { "Where am I?", "It is locked.", "A key?", "Find it." };
MyTriggerManager door = Place("DoorZone").AddComponent<MyTriggerManager>();
(door.Trueobg, door.falseObg) = (Place("OpenDoor"), Place("ClosedDoor"));
door.Trueobg.SetActive(false);
MeActive hud = Place("Hud").AddComponent<MeActive>();
MyCheckActiveOrDeactive opposite = Place("Checker").AddComponent<MyCheckActiveOrDeactive>();
(opposite.GObject1, opposite.GObject2) = (hud.gameObject, Place("PauseHint"));
timer1 countdown = Place("Clock").AddComponent<timer1>();
GameObject[] signs = { Place("Sign1"), Place("Sign2"), Place("Sign3"), Place("Sign4") };
(countdown.DeActive1, countdown.DeActive2, countdown.DeActive3, countdown.DeActive4) = (signs[0], signs[1], signs[2], signs[3]);
MyNextLevel exit = Place("Exit").AddComponent<MyNextLevel>();
(exit.Timer, exit.SceneNAme) = (20, "level3");
intentForMarket market = Place("StoreButtons").AddComponent<intentForMarket>();
// Only these objects are stepped; the checkpoint, speaker, door zone and store buttons act only
// through SendMessage or direct calls.
GameObject[] level = { spawn, info, dialog.gameObject, opposite.gameObject, hud.gameObject, countdown.gameObject, exit.gameObject };

Run(1, level);
Vector3 at = player.transform.position;
Console.WriteLine($"  Player stands at ({at.x}, {at.y}, {at.z})");
Show(trees);
Show(rocks);
checkpoint.gameObject.SendMessage("OnTriggerEnter", player);
Console.WriteLine($"  Checkpoint saves ComLevel {PlayerPrefs.GetInt("ComLevel")}");
sound.gameObject.SendMessage("OnTriggerEnter", player);
Console.WriteLine($"  Sound playing: {audio.isPlaying}; trigger left: {audio.GetComponent<MYSoundTrigger>() != null}");
dialog.gameObject.SendMessage("OnTriggerEnter", player);
// Each line prints before its second runs, so 0s shows the state just after entering, before any
// frame.
for (int second = 0; second < 14; second++)
{
    Console.WriteLine($"  {second}s dialog \"{text.text}\" alpha {fade.alpha:0.0}");
    Run(1, level);
}
door.gameObject.SendMessage("OnTriggerEnter", player);
Show(door.Trueobg, door.falseObg, signs[0], signs[3]);
// One frame after each switch: RunFrame skips the hidden hud, while the checker, still in the
// level, can set PauseHint opposite to it.
hud.TurnOff();
Run(0.25f, level);
Show(hud.gameObject, opposite.GObject2);
hud.TurnOn();
Run(0.25f, level);
Show(hud.gameObject, opposite.GObject2);
foreach (Action button in new Action[] { market.MyketIntent, market.BazarIntent })
{
    button();
    Console.WriteLine($"  Opens {Application.openedURL}");
}
// The exit has had 1 + 14 + 0.25 + 0.25 = 15.5 seconds of frames so far, so its Timer of 20 runs
// out within these 6.
Run(6, level);
Console.WriteLine($"  Exit loads {SceneManager.loadedScene}");
// ComLevel still holds what the checkpoint saved, 2.
Menu();
checkpoint.SetNewGame();
Menu();
