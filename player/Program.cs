// The Unity player's part for this project: loads a scene, runs its frames, prints the screen and takes
// taps from standard input (a button's name, or "back" for the Android back key).
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

Scenes.Register();
PlayerLoop.Load(args.Length > 0 ? args[0] : "Splash");
PlayerLoop.Run(1);
PrintScreen();
string line;
while ((line = Console.ReadLine()) != null)
{
    Button button = GameObject.Find(line)?.GetComponent<Button>();
    if (button != null)
    {
        button.onClick.Invoke();
    }
    else if (line == "back")
    {
        GameObject.Find("Main Camera").SendMessage("GameExit", "");
    }
    else
    {
        Console.WriteLine("no such button: " + line);
    }
    PlayerLoop.Run(1);
    PrintScreen();
}
PlayerPrefs.Save();

static void PrintScreen()
{
    Console.WriteLine("scene: " + SceneManager.GetActiveScene().name);
    foreach (GameObject gameObject in PlayerLoop.Objects)
    {
        string line = PathOf(gameObject.transform) + (gameObject.activeInHierarchy ? "" : " off");
        foreach (Component component in gameObject.GetComponents<Component>())
        {
            line += component switch
            {
                Text text => $" \"{text.text}\" {text.color}",
                Image image when image.sprite != null => " " + image.sprite.name,
                AudioSource audio => audio.mute ? " muted" : " sound",
                Camera camera => " " + camera.backgroundColor,
                _ => "",
            };
        }
        Console.WriteLine(line);
    }
}

static string PathOf(Transform transform)
{
    return transform.parent == null ? transform.gameObject.name : PathOf(transform.parent) + "/" + transform.gameObject.name;
}
