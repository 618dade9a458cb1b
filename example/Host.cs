// The start: does Unity's part and no more. It builds the scenes (Scenes.cs), runs frames and
// passes the player's input to the scripts, read as lines from standard input:
//   click OBJECT METHOD [ARG]  a button or slider wired to a public method of a script on OBJECT
//   use OBJECT                 the player aims at OBJECT and presses use
//   wait SECONDS               frames pass, ten a second
//   show                       the active objects, with their texts, images and particles
// OBJECT is an active object's name, NAME#N the N-th of that name, and /CHILD goes down to a child.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Host
{
    static GameObject scene;

    public static void Main()
    {
        Start();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            try { Run(line); }
            catch (Exception e) { Console.WriteLine("error: " + e.Message); }
        }
    }

    // A fresh start in the Menu scene.
    public static void Start()
    {
        Engine.Clear();
        SceneManager.LoadSceneAsync("Menu");
        Run("");
    }

    public static void Run(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        switch (words.FirstOrDefault())
        {
            case "click": Click(Find(words[1]), words[2], words.ElementAtOrDefault(3)); break;
            case "use": PlayerController.Instance.Use(Find(words[1]).GetComponent<IUsable>()); break;
            case "wait":
                for (int i = (int)Math.Round(float.Parse(words[1], CultureInfo.InvariantCulture) * 10); i > 0; i--) Engine.Step(0.1f);
                break;
            case "show": Console.Write(Show()); break;
            case null: break;
            default: throw new ArgumentException("unknown command " + words[0]);
        }
        // A script has loaded a scene: build it, wake it and run its first frame.
        if (scene == null)
        {
            scene = SceneManager.GetActiveScene().name == "Game" ? Scenes.Game() : Scenes.Menu();
            scene.SetActive(true);
            Engine.Step(0);
        }
    }

    public static GameObject Find(string path)
    {
        string[] parts = path.Split('/'), first = parts[0].Split('#');
        GameObject found = Engine.objects.Where(g => g.name == first[0] && g.activeInHierarchy).ElementAt(first.Length > 1 ? int.Parse(first[1]) - 1 : 0);
        foreach (string part in parts.Skip(1))
            found = found.transform.Cast<Transform>().First(t => t.gameObject.name == part).gameObject;
        return found;
    }

    static void Click(GameObject target, string method, string arg)
    {
        Slider slider = target.GetComponent<Slider>();
        if (slider != null && arg != null) slider.value = float.Parse(arg, CultureInfo.InvariantCulture);
        foreach (MonoBehaviour script in target.GetComponents<MonoBehaviour>())
        {
            MethodInfo m = script.GetType().GetMethod(method);
            if (m == null) continue;
            object[] args = m.GetParameters().Select(p => arg == null ? p.DefaultValue : Convert.ChangeType(arg, p.ParameterType, CultureInfo.InvariantCulture)).ToArray();
            m.Invoke(script, BindingFlags.DoNotWrapExceptions, null, args, null);
            return;
        }
        throw new MissingMethodException(target.name, method);
    }

    public static string Show()
    {
        var text = new StringBuilder();
        foreach (GameObject root in Engine.objects.Where(g => g.transform.parent == null && g.activeSelf)) Show(root, 0, text);
        return text.ToString();
    }

    static void Show(GameObject go, int depth, StringBuilder text)
    {
        text.Append(' ', depth * 2).Append(go.name);
        foreach (Text t in go.GetComponents<Text>()) text.Append($" \"{t.text}\"");
        foreach (Image i in go.GetComponents<Image>())
            text.Append($" [{(i.sprite == null ? "" : i.sprite.name)}{(i.fillAmount < 1 ? " " + i.fillAmount.ToString("0.##", CultureInfo.InvariantCulture) : "")}]");
        foreach (ParticleSystem p in go.GetComponents<ParticleSystem>()) text.Append(p.isPlaying ? " (playing)" : " (stopped)");
        text.AppendLine();
        foreach (Transform child in go.transform)
            if (child.gameObject.activeSelf) Show(child.gameObject, depth + 1, text);
    }
}
