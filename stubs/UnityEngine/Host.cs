// Stand-in for the Unity engine's input, physics, UI event system and screen: host events read one
// a line (the stand-in's own API, not Unity's). Each event but show and inspect runs one frame of 0.1 s.
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine.UI;

namespace UnityEngine
{
    public static class Host
    {
        private const float frame = 0.1f;

        // Plays the events until the input ends, then saves PlayerPrefs.
        public static void Run(TextReader input)
        {
            string line;
            while ((line = input.ReadLine()) != null)
            {
                Event(line);
            }
            PlayerPrefs.Save();
        }

        public static void Event(string line)
        {
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            try
            {
                switch (words.FirstOrDefault())
                {
                    case null:
                        return;
                    case "wait":
                        for (int i = (int)Math.Round(Number(words[1]) / frame); i > 0; i--)
                        {
                            Player.Frame(frame);
                        }
                        return;
                    case "key":
                        Input.keysDown.Add(Enum.Parse<KeyCode>(words[1]));
                        Player.Frame(frame);
                        Input.keysDown.Clear();
                        return;
                    case "hit":
                        GameObject obstacle = new GameObject("Obstacle");
                        Physics(Find(words[1]), "OnCollisionEnter", new Collision { relativeVelocity = new Vector3(Number(words[2]), 0, 0), collider = obstacle.AddComponent<BoxCollider>() });
                        Object.Destroy(obstacle);
                        break;
                    case "enter":
                        GameObject other = new GameObject(words[2]) { tag = words[2] };
                        Physics(Find(words[1]), "OnTriggerEnter", other.AddComponent<BoxCollider>());
                        break;
                    case "click":
                        Click(Find(words[1]), words[2], words.Length > 3 ? words[3] : null);
                        break;
                    case "show":
                        foreach (GameObject root in Player.objects.Where(o => o.transform.parent == null))
                        {
                            Show(root.transform, "");
                        }
                        Console.WriteLine("timeScale " + Time.timeScale + ", fog " + RenderSettings.fog + ", PlayerPrefs " + string.Join(", ", PlayerPrefs.Values.Select(p => p.Key + "=" + p.Value)));
                        return;
                    case "inspect":
                        foreach (Component component in Find(words[1]).components)
                        {
                            Console.WriteLine(component.GetType().Name);
                            foreach (MemberInfo member in component.GetType().GetMembers().Where(m => m.DeclaringType != typeof(Component) && m.DeclaringType != typeof(Object)))
                            {
                                if (member is FieldInfo field)
                                {
                                    Console.WriteLine("  " + field.Name + " = " + Describe(field.GetValue(component)));
                                }
                                else if (member is PropertyInfo property && property.GetIndexParameters().Length == 0)
                                {
                                    Console.WriteLine("  " + property.Name + " = " + Describe(property.GetValue(component)));
                                }
                            }
                        }
                        return;
                    default:
                        throw new ArgumentException("unknown event " + words[0]);
                }
                Player.Frame(frame);
            }
            catch (Exception e) when (e is ArgumentException || e is FormatException || e is IndexOutOfRangeException)
            {
                Console.WriteLine("cannot do \"" + line + "\": " + e.Message);
            }
        }

        private static float Number(string text)
        {
            return float.Parse(text, CultureInfo.InvariantCulture);
        }

        private static GameObject Find(string name)
        {
            return GameObject.Find(name) ?? throw new ArgumentException("no active object named " + name);
        }

        // Physics messages reach every behaviour of the object while its collider is enabled.
        private static void Physics(GameObject target, string message, object arg)
        {
            Collider collider = target.GetComponent<Collider>();
            if (collider == null || !collider.enabled)
            {
                throw new ArgumentException(target.name + " has no enabled collider");
            }
            foreach (MonoBehaviour b in target.components.OfType<MonoBehaviour>().ToList())
            {
                Player.Send(b, message, arg);
            }
        }

        // What a UI button wired to a public method or property does; a returned value is printed.
        // METHOD may name its component too, as in HealthManager.ResetHealth.
        private static void Click(GameObject target, string method, string arg)
        {
            string name = method.Substring(method.LastIndexOf('.') + 1);
            foreach (Component component in target.components.Where(c => !method.Contains('.') || method.StartsWith(c.GetType().Name + ".")))
            {
                foreach (MethodInfo info in component.GetType().GetMethods())
                {
                    ParameterInfo[] parameters = info.GetParameters();
                    if ((info.Name == name || info.Name == "get_" + name || info.Name == "set_" + name) && parameters.Length == (arg == null ? 0 : 1))
                    {
                        object[] args = new object[parameters.Length];
                        try
                        {
                            if (arg != null)
                            {
                                args[0] = Convert(arg, parameters[0].ParameterType);
                            }
                        }
                        catch (Exception)
                        {
                            continue;
                        }
                        object result = null;
                        Player.Try(() => result = info.Invoke(component, args));
                        if (info.ReturnType != typeof(void))
                        {
                            Console.WriteLine(Describe(result));
                        }
                        return;
                    }
                }
            }
            throw new ArgumentException("no public method or property " + method + " on " + target.name + " that takes " + (arg ?? "nothing"));
        }

        // A number, true or false, or the name of an object whose component fits the parameter.
        private static object Convert(string arg, Type type)
        {
            if (type.IsEnum)
            {
                return Enum.Parse(type, arg);
            }
            if (type == typeof(GameObject))
            {
                return Find(arg);
            }
            if (typeof(Component).IsAssignableFrom(type))
            {
                return Find(arg).components.First(type.IsInstanceOfType);
            }
            return System.Convert.ChangeType(arg, type, CultureInfo.InvariantCulture);
        }

        // Each object indented under its parent, with what the screen shows of it.
        private static void Show(Transform transform, string indent)
        {
            string line = indent + transform.name + (transform.gameObject.activeSelf ? "" : " (inactive)");
            foreach (Component component in transform.gameObject.components)
            {
                switch (component)
                {
                    case Text text:
                        line += " text \"" + text.text + "\"";
                        break;
                    case TextMesh text:
                        line += " text \"" + text.text + "\"";
                        break;
                    case Image image:
                        line += " fill " + image.fillAmount;
                        break;
                    case Canvas canvas:
                        line += " sortingOrder " + canvas.sortingOrder;
                        break;
                    case Collider collider when !collider.enabled:
                        line += " collider off";
                        break;
                }
            }
            Console.WriteLine(line);
            foreach (Transform child in transform.children)
            {
                Show(child, indent + "  ");
            }
        }

        // Names for object references, as the inspector shows them.
        private static string Describe(object value)
        {
            switch (value)
            {
                case null:
                    return "null";
                case Object o:
                    return o ? o.name : "null";
                case string text:
                    return text;
                case IEnumerable items:
                    return "[" + string.Join(", ", items.Cast<object>().Select(Describe)) + "]";
                default:
                    Type type = value.GetType();
                    return type.IsClass && type.IsDefined(typeof(SerializableAttribute)) ? "{" + string.Join(", ", type.GetFields().Select(f => f.Name + " " + Describe(f.GetValue(value)))) + "}" : value.ToString();
            }
        }
    }
}
