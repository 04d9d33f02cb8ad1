// Stands in for the Unity player: runs the scenes, hands clicks and ball hits to the scripts, prints the screen.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Host
{
    /// <summary>
    /// Reads commands until input ends or a scene calls Application.Quit, which sets Engine.quit;
    /// each command is echoed, run, and followed by a full screen dump.
    /// </summary>
    public static void Main()
    {
        Start();
        string line;
        while (!Engine.quit && (line = Console.ReadLine()) != null)
        {
            Console.WriteLine("> " + line);
            Do(line);
            Console.Write(Screen());
        }
    }

    /// <summary>
    /// Boots into the splash scene and lets one simulated second pass, then steps in 0.1 s chunks
    /// until an active PanelStart exists, giving up after 200 chunks (20 s).
    /// </summary>
    public static void Start()
    {
        Scenes.Register();
        Engine.quit = false;
        SceneManager.LoadScene((int)UtilsGame.TYPESCENE.SplashScene);
        Engine.Run(1f);
        Console.Write(Screen());
        for (int i = 0; i < 200 && UnityEngine.Object.FindObjectOfType<PanelStart>() == null; i++)
        {
            Engine.Run(0.1f);
        }
        Console.Write(Screen());
    }

    public static void Do(string line)
    {
        // Splitting into at most two parts keeps names with spaces whole, so "click Btn Play"
        // looks up "Btn Play"; any other first word only lets one second pass.
        string[] words = line.Split(' ', 2);
        if (words[0] == "click")
        {
            Click(words[1]);
        }
        else if (words[0] == "hit")
        {
            Hit(int.Parse(words[1]));
        }
        Engine.Run(1f);
    }

    public static void Click(string name)
    {
        // Buttons that are not interactable count as missing, so clicking one before it is ready
        // only prints a message.
        Button button = UnityEngine.Object.FindObjectsOfType<Button>().FirstOrDefault(b => b.gameObject.name == name && b.interactable);
        if (button == null)
        {
            Console.WriteLine("no button " + name);
            return;
        }
        button.onClick();
    }

    public static void Hit(int n)
    {
        // n indexes the first active circle's paint list; an index past the end or a hidden piece
        // is refused.
        Paint paint = UnityEngine.Object.FindObjectOfType<Circle>()?.lstPaint.ElementAtOrDefault(n);
        if (paint == null || !paint.gameObject.activeInHierarchy)
        {
            Console.WriteLine("no paint " + n);
            return;
        }
        paint.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D());
    }

    public static string Screen()
    {
        return string.Concat(UnityEngine.Object.FindObjectsOfType<GameObject>().Where(g => g.transform.parent == null).Select(g => Print(g.transform, "")));
    }

    /// <summary>
    /// An inactive object hides its whole subtree; an object with nothing to show prints no line,
    /// but its children still print one indent level deeper.
    /// </summary>
    static string Print(Transform t, string indent)
    {
        if (!t.gameObject.activeSelf)
        {
            return "";
        }
        Text text = t.GetComponent<Text>();
        Image image = t.GetComponent<Image>();
        SpriteRenderer sprite = t.GetComponent<SpriteRenderer>();
        Button button = t.GetComponent<Button>();
        string line = (text == null ? "" : $" \"{text.text}\"")
            + (image?.sprite == null ? "" : $" [{image.sprite.name} {image.color}]")
            + (sprite?.sprite == null ? "" : $" [{sprite.sprite.name} {sprite.color}]")
            + (button == null ? "" : button.interactable ? " (button)" : " (button, not yet)");
        return (line == "" ? "" : indent + t.gameObject.name + line + "\n")
            + string.Concat(Enumerable.Range(0, t.childCount).Select(i => Print(t.GetChild(i), indent + "  ")));
    }
}
