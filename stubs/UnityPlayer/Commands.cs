// The host's commands, one a line:
//   show [path]                 the active objects under path, with what each widget shows
//   click <path>                OnClick to an object, as the widget library sends a tap
//   send <path> <Method> [arg]  a button's message to its target (arg @<path> passes that object)
//   type <path> <text>          fills an input
//   load <Prefab>               instantiates a panel under the UI root
//   call <Class>.<Method> [args] calls a public static method of the game
//   wait <seconds>              lets the frames run before the next command
//   quit
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Text;
using UnityEngine;

public class Commands
{
    public double busyUntil;

    public bool Run(string line, double now)
    {
        if (line.Length == 0 || line.StartsWith("#")) return true;
        string[] parts = line.Split(new[] { ' ' }, 2);
        string rest = parts.Length > 1 ? parts[1].Trim() : string.Empty;
        try
        {
            switch (parts[0])
            {
                case "quit": return false;
                case "show": Show(rest); break;
                case "wait": busyUntil = now + double.Parse(rest, CultureInfo.InvariantCulture); break;
                case "click": Click(rest); break;
                case "send": Send(rest); break;
                case "type": TypeText(rest); break;
                case "load": Load(rest); break;
                case "call": Call(rest); break;
                default: Console.WriteLine("unknown command: " + parts[0]); break;
            }
        }
        catch (Exception e)
        {
            Console.WriteLine("error: " + (e is TargetInvocationException && e.InnerException != null ? e.InnerException.Message : e.Message));
        }
        Console.Out.Flush();
        return true;
    }

    public static GameObject Find(string path)
    {
        path = path.Trim('/');
        foreach (GameObject root in Player.Roots())
        {
            if (!root.activeInHierarchy) continue;
            if (root.name == path) return root;
            if (path.StartsWith(root.name + "/"))
            {
                Transform t = root.transform.Find(path.Substring(root.name.Length + 1));
                if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
            }
        }
        // Objects of the same path (a panel loaded again) are told apart by being active.
        foreach (GameObject root in Player.Roots())
            foreach (Transform t in root.GetComponentsInChildren<Transform>())
                if (PathOf(t) == path || PathOf(t).EndsWith("/" + path)) return t.gameObject;
        throw new ArgumentException("no active object " + path);
    }

    static string PathOf(Transform t) { return t.parent == null ? t.name : PathOf(t.parent) + "/" + t.name; }

    void Show(string path)
    {
        if (path.Length > 0) { Print(Find(path).transform, PathOf(Find(path).transform)); return; }
        foreach (GameObject root in Player.Roots())
            if (root.activeInHierarchy) Print(root.transform, root.name);
    }

    static void Print(Transform t, string path)
    {
        Console.WriteLine(path + Describe(t.gameObject));
        foreach (Transform child in t)
            if (child.gameObject.activeSelf) Print(child, path + "/" + child.name);
    }

    static string Describe(GameObject go)
    {
        var sb = new StringBuilder();
        foreach (UILabel l in go.GetComponents<UILabel>()) if (l.enabled && l.text.Length > 0) sb.Append(" label=\"" + l.text.Replace("\n", "\\n") + "\"");
        foreach (UISprite s in go.GetComponents<UISprite>()) if (s.enabled && !string.IsNullOrEmpty(s.spriteName)) sb.Append(" sprite=" + s.spriteName);
        foreach (UIImageButton b in go.GetComponents<UIImageButton>()) sb.Append(b.isEnabled ? " button=on" : " button=off");
        foreach (UICheckbox c in go.GetComponents<UICheckbox>()) sb.Append(c.isChecked ? " checked" : " unchecked");
        foreach (UIInput i in go.GetComponents<UIInput>()) sb.Append(" input=\"" + i.text + "\"");
        foreach (UISlider s in go.GetComponents<UISlider>()) sb.Append(" slider=" + s.sliderValue.ToString("0.##", CultureInfo.InvariantCulture));
        return sb.ToString();
    }

    void Click(string path)
    {
        GameObject go = Find(path);
        UIImageButton button = go.GetComponent<UIImageButton>();
        Collider col = go.GetComponent<Collider>();
        if ((button != null && !button.isEnabled) || (col != null && !col.enabled))
        {
            Console.WriteLine("disabled: " + path);
            return;
        }
        // Only OnClick is sent. NGUI's UICamera sends OnPress(true) and OnPress(false) before
        // OnClick on a tap, so OnPress handlers do not run here.
        go.SendMessage("OnClick", null, SendMessageOptions.DontRequireReceiver);
    }

    void Send(string rest)
    {
        string[] a = rest.Split(new[] { ' ' }, 3);
        GameObject go = Find(a[0]);
        object arg = a.Length > 2 ? Argument(a[2]) : null;
        go.SendMessage(a[1], arg, SendMessageOptions.RequireReceiver);
    }

    static object Argument(string s)
    {
        if (s.StartsWith("@")) return Find(s.Substring(1));
        bool b;
        if (bool.TryParse(s, out b)) return b;
        int i;
        if (int.TryParse(s, out i)) return i;
        return s;
    }

    void TypeText(string rest)
    {
        string[] a = rest.Split(new[] { ' ' }, 2);
        Find(a[0]).GetComponent<UIInput>().text = a.Length > 1 ? a[1] : string.Empty;
    }

    void Load(string prefab)
    {
        GameObject asset = (GameObject)Resources.Load(prefab);
        GameObject root = GameObject.Find("UIRoot");
        GameObject go = root != null ? NGUITools.AddChild(root, asset) : UnityEngine.Object.Instantiate(asset);
        Console.WriteLine("loaded " + PathOf(go.transform));
    }

    void Call(string rest)
    {
        string[] a = rest.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        int dot = a[0].LastIndexOf('.');
        Type type = Type.GetType(a[0].Substring(0, dot) + ", Client", true);
        string name = a[0].Substring(dot + 1);
        foreach (MethodInfo m in type.GetMethods(BindingFlags.Public | BindingFlags.Static))
        {
            ParameterInfo[] ps = m.GetParameters();
            if (m.Name != name || ps.Length != a.Length - 1) continue;
            var values = new object[ps.Length];
            for (int i = 0; i < ps.Length; i++)
            {
                Type pt = ps[i].ParameterType;
                values[i] = pt.IsEnum ? Enum.Parse(pt, a[i + 1]) : a[i + 1].StartsWith("@") ? Find(a[i + 1].Substring(1)) : Convert.ChangeType(a[i + 1], pt, CultureInfo.InvariantCulture);
            }
            object result = m.Invoke(null, values);
            GameObject go = result as GameObject ?? (result is Component ? ((Component)result).gameObject : null);
            if (go != null) Console.WriteLine("=> " + PathOf(go.transform));
            else if (result != null) Console.WriteLine("=> " + result);
            return;
        }
        throw new ArgumentException("no method " + a[0] + " with " + (a.Length - 1) + " arguments");
    }
}
