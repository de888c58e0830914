// Starts the game: builds and loads the scene, runs frames, and reads commands on standard input,
// one a line, handing them to the scripts as Unity and NGUI would (see README.md).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;

public static class Program
{
    /// <summary>
    /// Frame step passed to every Host.Run call. A command that acts on the game is followed by 2 *
    /// 0.05 = 0.1 s of frames.
    /// </summary>
    const float FrameSeconds = 0.05f;

    public static void Main()
    {
        Scene.Build().Load();
        // Half a second of frames runs before the prompt appears, so the first "show" sees the
        // state after start-up.
        Host.Run(0.5f, FrameSeconds);
        Console.WriteLine("ready: type commands (click, call, slide, mouse, key, wait, show, quit)");
        string line;
        // The loop ends on "quit", which calls Host.Quit, or when standard input runs out, which
        // leaves without calling it.
        while ((line = Console.ReadLine()) != null)
        {
            line = line.Trim();
            // Blank lines and lines starting with # are skipped, so a command file piped to
            // standard input can carry its own comments.
            if (line.Length == 0 || line.StartsWith("#"))
                continue;
            Console.WriteLine("> " + line);
            if (line == "quit")
            {
                Host.Quit();
                break;
            }
            try
            {
                // Runs of spaces count as one separator. The line is not empty here, so words
                // always has at least one entry.
                Console.WriteLine(Run(line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)));
            }
            catch (TargetInvocationException e)
            {
                // Call invokes game methods through reflection, which wraps whatever they throw.
                // The inner exception's type, message and stack trace are printed in place of the
                // wrapper.
                Console.WriteLine("error: " + e.InnerException.GetType().Name + ": " + e.InnerException.Message + Environment.NewLine + e.InnerException.StackTrace);
            }
            catch (Exception e)
            {
                // Any other failure prints only its message and the loop goes on. Examples are a
                // missing word (index out of range), a number that does not parse, or an unknown
                // object name from Named.
                Console.WriteLine("error: " + e.Message);
            }
        }
    }

    static GameObject Named(string name)
    {
        GameObject go = Scene.Find(name);
        if (go == null)
            throw new ArgumentException("no object named " + name);
        return go;
    }

    /// <summary>
    /// Commands that act on the game break out of the switch, run two frames and answer "ok". wait
    /// and show return the game state instead. An unknown command returns without running any
    /// frame.
    /// </summary>
    static string Run(string[] words)
    {
        switch (words[0])
        {
            case "click":
                GameObject target = Named(words[1]);
                // hoveredObject is set only while OnClick is sent, so a handler reading it sees
                // the clicked object; it is cleared afterwards.
                UICamera.hoveredObject = target;
                target.SendMessage("OnClick");
                UICamera.hoveredObject = null;
                break;
            case "call":
                // words[3..] holds the words after the method name, so "call Obj Method" passes an
                // empty array and matches only parameterless methods.
                Call(Named(words[1]), words[2], words[3..]);
                break;
            case "slide":
                Named(words[1]).GetComponent<UIProgressBar>().value = float.Parse(words[2], CultureInfo.InvariantCulture);
                break;
            case "mouse":
                // "down" gives true and "up" gives false; any other fourth word gives null. The
                // fourth word is required, so "mouse 10 20" fails with an index error.
                bool? down = words[3] == "down" ? true : words[3] == "up" ? false : (bool?)null;
                Host.Mouse(float.Parse(words[1], CultureInfo.InvariantCulture), float.Parse(words[2], CultureInfo.InvariantCulture), down);
                break;
            case "key":
                Host.Key((KeyCode)Enum.Parse(typeof(KeyCode), words[1], true));
                break;
            case "wait":
                // Runs the requested seconds and returns the state directly, without the extra two
                // frames other commands get.
                Host.Run(float.Parse(words[1], CultureInfo.InvariantCulture), FrameSeconds);
                return Show();
            case "show":
                return words.Length > 1 ? Show(Named(words[1])) : Show();
            default:
                return "unknown command: " + words[0];
        }
        Host.Run(2 * FrameSeconds, FrameSeconds);
        return "ok";
    }

    /// <summary>A button's On Click binding: the named method of a component of the object (or of
    /// one of its public fields, written field.Method), with each argument as text, a number, an
    /// enum value or the name of an object.</summary>
    static void Call(GameObject go, string methodName, string[] arguments)
    {
        // "field.Method" puts the field in path[0] and the method in the last entry. A name with
        // no dot is looked up on each component itself.
        string[] path = methodName.Split('.');
        // Components are tried in GetComponents order, and only the first method that fits is
        // invoked.
        foreach (Component c in go.GetComponents<Component>())
        {
            object target = c;
            if (path.Length > 1)
            {
                FieldInfo field = c.GetType().GetField(path[0], BindingFlags.Instance | BindingFlags.Public);
                // A component without that public field, or whose field holds null, is skipped
                // rather than failing.
                target = field == null ? null : field.GetValue(c);
            }
            if (target == null)
                continue;
            foreach (MethodInfo m in target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public))
            {
                ParameterInfo[] parameters = m.GetParameters();
                // Methods match by name and argument count only. Among same-count overloads, the
                // first one reflection lists is tried, and converting the words may fail for it.
                if (m.Name != path[path.Length - 1] || parameters.Length != arguments.Length)
                    continue;
                object[] args = new object[arguments.Length];
                for (int i = 0; i < args.Length; i++)
                    args[i] = Argument(parameters[i].ParameterType, arguments[i]);
                object result = m.Invoke(target, args);
                if (result != null)
                    Console.WriteLine("returned " + result);
                return;
            }
        }
        // Reached only when no component, nor the named field of one, has a public method with
        // that name and count.
        throw new ArgumentException(go.name + " has no method " + methodName + " taking " + arguments.Length + " argument(s)");
    }

    /// <summary>
    /// Object parameters take an object name, and enums parse case-insensitively. Anything else
    /// goes through Convert.ChangeType, so "3" for an int gives 3 and "true" for a bool gives true.
    /// </summary>
    static object Argument(Type type, string text)
    {
        if (type == typeof(GameObject))
            return Named(text);
        if (typeof(Component).IsAssignableFrom(type))
            return Named(text).GetComponent(type);
        if (type.IsEnum)
            return Enum.Parse(type, text, true);
        return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
    }

    /// <summary>The state a player sees: menus, coins, popup, outfit and the worn meshes.</summary>
    public static string Show()
    {
        GameManager gm = GameManager.Instance;
        List<string> lines = new List<string>();
        List<string> shown = new List<string>();
        // A menu counts as shown when its own flag is active, whatever its parents are.
        foreach (BaseMenu menu in MenuManager.Instance.menus)
            if (menu.gameObject.activeSelf)
                shown.Add(menu.name);
        lines.Add("menu: " + MenuManager.Instance.CurrentState + " (shown: " + string.Join(", ", shown) + ")");
        SoundManager sound = SoundManager.Instance;
        lines.Add("sound: music " + Playing(sound.mainMenuBGMAudioSource) + ", effects " + Playing(sound.sfxAudioSource) + (sound.isSoundEnabled ? "" : ", muted"));
        // Coins appear three ways: the manager field, the HUD label text and the saved
        // PLAYER_COINS value, with -1 when nothing is saved. This lets a mismatch show in one
        // line.
        lines.Add("coins: " + gm.availableCoins + " (HUD " + HudMenu.Instance.coinsLabel.text + ", saved " + PlayerPrefs.GetInt("PLAYER_COINS", -1) + ")");
        // Popup contents are listed only while the popup itself is active, one line per active
        // child.
        if (PopUpPanel.Instance.gameObject.activeSelf)
            foreach (Transform content in PopUpPanel.Instance.transform)
                if (content.gameObject.activeSelf)
                    lines.Add("popup: " + content.name);
        OutFit o = CreateOutfit.Instance._outfit;
        lines.Add("outfit: dress=" + o.dressId + " bottom=" + o.bottomId + " shoes=" + o.shoeId + " hair=" + o.hairId + " swimsuit=" + o.swimSuitId
            + " hat=" + o.accessories.hatId + " goggles=" + o.accessories.goggleId + " gloves=" + o.accessories.glovesId + " bag=" + o.accessories.bagId
            + " crown=" + o.jewelry.ringId + " necklace=" + o.jewelry.neckLaceId);
        List<string> worn = new List<string>();
        foreach (Transform mesh in OutfitProperties.Instance.transform)
        {
            Renderer r = mesh.GetComponent<Renderer>();
            if (mesh.gameObject.activeSelf && r != null)
                worn.Add(mesh.name + "=" + (r.sharedMaterial == null ? "-" : r.sharedMaterial.name));
        }
        lines.Add("worn: " + string.Join(" ", worn));
        return string.Join(Environment.NewLine, lines);
    }

    static string Playing(AudioSource source)
    {
        // Gives text such as "MainMenuMusic playing at volume 1", with "-" for a missing clip.
        return (source.clip == null ? "-" : source.clip.name) + (source.isPlaying ? " playing" : " stopped") + " at volume " + source.volume;
    }

    /// <summary>One object: its active flag and its components' public fields.</summary>
    static string Show(GameObject go)
    {
        List<string> lines = new List<string> { go.name + ": " + (go.activeInHierarchy ? "active" : "inactive") + ", layer " + go.layer + ", position " + go.transform.position };
        foreach (Component c in go.GetComponents<Component>())
        {
            List<string> fields = new List<string>();
            foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
                fields.Add(f.Name + "=" + Describe(f.GetValue(c)));
            // DeclaredOnly keeps only properties the component's own class declares, leaving out
            // Unity base-class ones. Indexers are skipped because reading them needs an index. A
            // getter that throws ends the command with an error.
            foreach (PropertyInfo p in c.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
                if (p.GetIndexParameters().Length == 0)
                    fields.Add(p.Name + "=" + Describe(p.GetValue(c)));
            lines.Add("  " + c.GetType().Name + (fields.Count > 0 ? ": " + string.Join(", ", fields) : ""));
        }
        return string.Join(Environment.NewLine, lines);
    }

    static string Describe(object value)
    {
        UnityEngine.Object o = value as UnityEngine.Object;
        // Unity objects overload ==, so a destroyed one equals null. ReferenceEquals first
        // separates a real null from a destroyed object, which prints "(destroyed)".
        if (!ReferenceEquals(o, null))
            return o == null ? "(destroyed)" : o.name;
        Array array = value as Array;
        // Arrays print only their length, for example "[3]".
        if (array != null)
            return "[" + array.Length + "]";
        return value == null ? "null" : value.ToString();
    }
}
