// play: the start of the game. It does the part of Unity's player that the game's code leaves to Unity:
// it loads the scenes (built by Scenes.cs from the game's own types), runs the frames, hands the player's
// taps and keys to the game, and prints what the player would see. With no --server it also starts the game
// server stand-in (stubs/GameServer) in this process, so one command runs everything:
//   dotnet run --project play -- --prefs /tmp/p1 < script.txt
// Settings (command line, else environment):
//   --server URL     GAME_SERVER_URL   the game server's base URL (sets C.BSServer.Url); default: the stand-in,
//                                      started on a free 127.0.0.1 port, http://127.0.0.1:<port>/game/
//   --prefs DIR      GAME_PREFS_DIR    where PlayerPrefs are kept (a second start finds what the first saved)
//   --seed N         GAME_SEED         UnityEngine.Random's seed
//   --resources DIR  GAME_RESOURCES_DIR  what Resources.Load reads (default: Resources beside play)
//   --language L                       the device's system language (Application.systemLanguage), English
//                                      (default) or Korean; the game picks its text tables from it
// Input, one command a line (# starts a comment; blank lines are skipped):
//   tap <Group>.<Key>            press and release (e.g. tap MainPage.OptionButton)
//   tap GUI.<caption>            click the immediate-mode GUI (OnGUI) button shown with that caption (tap GUI.Yes)
//   hold <Group>.<Key>           press and keep holding;  release <Group>.<Key>  lift it
//   type <Group>.<Key> <text>    type into an input field and finish editing
//   key <KeyCode>                a key for one frame (key escape; names as UnityEngine.KeyCode, any case)
//   pause on | pause off         the app goes to the background / comes back (OnApplicationPause(true/false))
//   wait <seconds>               let game time pass
//   sleep <seconds>              let game time pass at the clock's pace (frames keep running): for the game's own
//                                clock (DateTime.UtcNow) timers, e.g. a packet type just answered is refused 0.5 s
//   screen                       only print
//   quit                         stop (so does the end of input)
//   A target may go into a scroll list's rows: tap RankingPage.OnlineRankingScroll[0].Bg
// After tap/hold/release/type/key/pause, 0.5 s of game time passes so the result shows. Then, after every command:
//   > <the command>
//   ! <why the command could not be done>          (only then: no such object, hidden, covered by a
//                                                    group drawn above it whose backdrop takes the touch)
//   [<Group>] order=<sorting order> state=<State>   each shown group, in drawing order (bottom first)
//     <Key> <what is shown>                          each active control on the screen that shows something, e.g.
//                                                    "  OptionButton sprite=none button", "  Score \"120\"",
//                                                    "  LoadingBar slider=0.4/1", "  Nickname input=\"abc\""
//     <Key>[<row>].<ItemKey> <what is shown>         the rows of a scroll list
//   [<Object>] order=<n>                             a shown canvas that is not a group (the boot logo)
//   [GUI] window "<caption>"                         what the immediate-mode GUI (OnGUI) drew in the last frame:
//     label "<text>" / button "<text>"                a window with its labels and buttons (or such a line alone)
//   popup <PopupType>                                each popup shown since the last print
//   url <address>                                    each URL opened since the last print
//   sound <clip name>[ muted]                        each clip started playing since the last print (muted: its
//                                                    source was muted, the options switched that sound off)
//   quit requested                                   the game asked to quit (play stops)
// Only these lines go to standard output. The game's log, its errors and caught exceptions go to standard
// error (UnityEngine.Debug); at the end play writes there how many errors and exceptions were logged.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using TORTEVIO.UI.Controls;
using TORTEVIO.UI.Group;
using UnityEngine;

namespace Play
{
    public static class Program
    {
        const float SettleSeconds = 0.5f;

        public static int Main(string[] args)
        {
            string server = Environment.GetEnvironmentVariable("GAME_SERVER_URL");
            for (int i = 0; i < args.Length; i++)
            {
                string value = i + 1 < args.Length ? args[i + 1] : null;
                switch (args[i])
                {
                    case "--server": server = value; i++; break;
                    case "--prefs": Host.PrefsFolder = value; i++; break;
                    case "--seed": Host.Seed = int.Parse(value, CultureInfo.InvariantCulture); i++; break;
                    case "--resources": Host.ResourcesFolder = value; i++; break;
                    case "--language": Host.SetSystemLanguage((SystemLanguage)System.Enum.Parse(typeof(SystemLanguage), value, true)); i++; break;
                    default:
                        Console.Error.WriteLine("usage: play [--server URL] [--prefs DIR] [--seed N] [--resources DIR] [--language English|Korean] < commands");
                        return 2;
                }
            }

            System.Net.HttpListener listener = null;
            if (string.IsNullOrEmpty(server))
            {
                System.IO.Directory.CreateDirectory(Host.PrefsFolder);
                listener = GameServer.Program.Start(0, System.IO.Path.Combine(Host.PrefsFolder, "server-state.json"));
                server = GameServer.Program.BaseUrl(listener);
            }
            global::C.BSServer.Url = server;
            Console.Error.WriteLine("play: game server " + server + ", prefs " + Host.PrefsFolder + ", seed " + Host.Seed);

            Scenes.Register();
            Host.LoadFirstScene(Scenes.BootSceneName());

            var screen = new ScreenPrinter();
            string line;
            while (!Host.QuitRequested && (line = Console.ReadLine()) != null)
            {
                line = line.Trim();
                if (line.Length == 0 || line.StartsWith("#")) continue;
                Console.WriteLine("> " + line);
                if (line == "quit") break;
                string problem = Do(line, screen);
                if (problem != null) Console.WriteLine("! " + problem);
                screen.Print();
            }

            Console.Error.WriteLine("play: " + Host.Errors.Count + " errors, " + Host.Exceptions.Count + " exceptions logged");
            if (listener != null) listener.Close();
            return 0;
        }

        // Does one command; returns why it could not be done, or null.
        static string Do(string line, ScreenPrinter screen)
        {
            int space = line.IndexOf(' ');
            string verb = (space < 0 ? line : line.Substring(0, space)).ToLowerInvariant();
            string rest = space < 0 ? "" : line.Substring(space + 1).Trim();
            string problem = null;
            switch (verb)
            {
                case "screen":
                    return null;
                case "wait":
                case "sleep":
                    float seconds;
                    if (!float.TryParse(rest, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds) || seconds < 0)
                        return verb + " takes seconds, e.g. wait 2.5";
                    if (verb == "sleep") screen.RunOnClock(seconds); else screen.Run(seconds);
                    return null;
                case "key":
                    KeyCode key;
                    if (!System.Enum.TryParse(rest, true, out key) || !System.Enum.IsDefined(typeof(KeyCode), key))
                        return "no key " + rest;
                    Host.PressKey(key);
                    break;
                case "pause":
                    if (rest != "on" && rest != "off") return "pause takes on or off";
                    Host.SetApplicationPause(rest == "on");
                    break;
                case "tap":
                case "hold":
                case "release":
                case "type":
                    string target = rest, text = null;
                    if (verb == "type")
                    {
                        int at = rest.IndexOf(' ');
                        if (at < 0) return "type takes a target and a text";
                        target = rest.Substring(0, at);
                        text = rest.Substring(at + 1);
                    }
                    if (verb == "tap" && target.StartsWith("GUI."))
                    {
                        string caption = target.Substring(4);
                        if (Host.GuiShown.Any(g => g.Trim() == "button \"" + caption + "\"")) Host.PressGuiButton(caption);
                        else problem = "no GUI button " + caption;
                        break;
                    }
                    var go = ScreenPrinter.Resolve(target, out problem);
                    if (go == null) break;
                    if (!go.activeInHierarchy) { problem = target + " is hidden"; break; }
                    string cover = verb == "release" ? null : ScreenPrinter.CoveredBy(go);
                    if (cover != null) { problem = target + " is covered by " + cover; break; }
                    bool taken =
                        verb == "tap" ? Host.Tap(go) :
                        verb == "hold" ? Host.Hold(go) :
                        verb == "release" ? Host.Release(go) :
                        Host.Type(go, text);
                    if (!taken) problem = verb == "type" ? target + " takes no typing" : "nothing on " + target + " took the " + verb;
                    break;
                default:
                    return "unknown command " + verb;
            }
            screen.Run(SettleSeconds);
            return problem;
        }
    }

    // Runs frames and reads what is shown.
    public sealed class ScreenPrinter
    {
        readonly List<string> _popups = new List<string>();
        int _urlsPrinted, _soundsPrinted;
        bool _popupShown;
        TORTEVIO.Game.PopupType _popupKind;

        // One frame's game time (the engine's fixed step).
        static double FrameSeconds { get { return Application.targetFrameRate > 0 ? 1.0 / Application.targetFrameRate : 1.0 / 60; } }

        // Lets `seconds` of game time pass (at least one frame), watching for popups each frame.
        public void Run(float seconds)
        {
            double passed = 0;
            do
            {
                Host.Step();
                passed += FrameSeconds;
                WatchPopup();
                if (Host.QuitRequested) return;
            } while (passed < seconds - 1e-6);
        }

        // As Run, but each frame waits for the clock, so the real time passed is the game time passed.
        public void RunOnClock(float seconds)
        {
            var clock = System.Diagnostics.Stopwatch.StartNew();
            double passed = 0;
            do
            {
                Run(0);
                passed += FrameSeconds;
                int ahead = (int)(passed * 1000 - clock.ElapsedMilliseconds);
                if (ahead > 0) System.Threading.Thread.Sleep(ahead);
            } while (passed < seconds - 1e-6 && !Host.QuitRequested);
        }

        void WatchPopup()
        {
            var popup = Host.AllRootObjects().FirstOrDefault(g => g != null && g.name == "PopupWindow");
            var group = popup == null ? null : popup.GetComponent<IUIGroup>();
            bool shown = group != null && IsShown(group);
            var kind = global::G.Game.FocusPopupType;
            if (shown && (!_popupShown || kind != _popupKind))
                _popups.Add(kind.ToString());
            _popupShown = shown;
            _popupKind = kind;
        }

        static bool IsShown(IUIGroup group)
        {
            return group.gameObject.activeInHierarchy && group.IsDisplayGameScreen();
        }

        // The shown canvases in drawing order (bottom first): (sorting order, root, group or null).
        static List<Tuple<int, GameObject, IUIGroup>> Shown()
        {
            var groupNames = System.Enum.GetNames(typeof(TORTEVIO.UI.K.Group)).ToList();
            var shown = new List<Tuple<int, int, GameObject, IUIGroup>>();
            foreach (var root in Host.AllRootObjects())
            {
                if (root == null || !root.activeInHierarchy) continue;
                var canvas = root.GetComponent<Canvas>();
                if (canvas == null) continue;
                var group = root.GetComponent<IUIGroup>();
                if (group != null && !IsShown(group)) continue;
                shown.Add(Tuple.Create(canvas.sortingOrder, groupNames.IndexOf(root.name), root, group));
            }
            return shown.OrderBy(s => s.Item1).ThenBy(s => s.Item2).Select(s => Tuple.Create(s.Item1, s.Item3, s.Item4)).ToList();
        }

        // A shown group drawn above the target's group whose full-screen backdrop (the first control under
        // its Root: BgPanel, Bg or Background) is active takes the touch, as Unity's raycast would.
        public static string CoveredBy(GameObject target)
        {
            var shown = Shown();
            var top = target.transform;
            while (top.parent != null) top = top.parent;
            var root = top.gameObject;
            int at = shown.FindIndex(s => s.Item2 == root);
            if (at < 0) return null;
            for (int i = shown.Count - 1; i > at; i--)
            {
                var groupRoot = shown[i].Item2.transform.Find("Root");
                if (shown[i].Item3 == null || groupRoot == null) continue;
                foreach (var name in new[] { "BgPanel", "Bg", "Background" })
                {
                    var backdrop = groupRoot.Find(name);
                    if (backdrop != null && backdrop.gameObject.activeInHierarchy) return shown[i].Item2.name;
                }
            }
            return null;
        }

        public void Print()
        {
            foreach (var s in Shown())
            {
                var root = s.Item2;
                if (s.Item3 != null)
                {
                    Console.WriteLine("[" + root.name + "] order=" + s.Item1 + " state=" + s.Item3.State);
                    Walk(root.transform, "");
                }
                else
                {
                    string what = Host.Describe(root);
                    Console.WriteLine("[" + root.name + "] order=" + s.Item1 + (what.Length > 0 ? " " + what : ""));
                }
            }
            foreach (var g in Host.GuiShown) Console.WriteLine(g.StartsWith(" ") ? g : "[GUI] " + g);
            foreach (var p in _popups) Console.WriteLine("popup " + p);
            _popups.Clear();
            for (; _urlsPrinted < Host.OpenedUrls.Count; _urlsPrinted++) Console.WriteLine("url " + Host.OpenedUrls[_urlsPrinted]);
            for (; _soundsPrinted < Host.PlayedSounds.Count; _soundsPrinted++) Console.WriteLine("sound " + Host.PlayedSounds[_soundsPrinted]);
            if (Host.QuitRequested) Console.WriteLine("quit requested");
        }

        static void Walk(Transform parent, string prefix)
        {
            for (int i = 0; i < parent.childCount; i++)
            {
                var child = parent.GetChild(i);
                if (!child.gameObject.activeInHierarchy) continue;
                var control = child.GetComponent<IControl>();
                if (control == null) { Walk(child, prefix); continue; }
                if (OffScreen(child)) continue;
                string what = What(child.gameObject);
                if (what.Length > 0) Console.WriteLine("  " + prefix + child.name + " " + what);
                if (control is ScrollControl)
                {
                    int row = 0;
                    foreach (var item in ScrollItems(child.gameObject))
                    {
                        if (!item.activeInHierarchy) continue;
                        Walk(item.transform, prefix + child.name + (item.name.StartsWith("GrowItem") ? "[" + row++ + "]." : "." + item.name + "."));
                    }
                    continue;
                }
                Walk(child, prefix);
            }
        }

        // A control the game parked wholly outside the screen (a pooled drop object or penguin at its hide
        // position) is not seen: its place, summed up to its group, and its size against the 720x1280 screen.
        static bool OffScreen(Transform t)
        {
            var rect = t as RectTransform;
            if (rect == null) return false;
            Vector2 at = Vector2.zero;
            for (var x = t; x != null && x.parent != null; x = x.parent)
            {
                var r = x as RectTransform;
                if (r != null) at += r.anchoredPosition;
            }
            return Mathf.Abs(at.x) - rect.sizeDelta.x / 2 >= 360 || Mathf.Abs(at.y) - rect.sizeDelta.y / 2 >= 640;
        }

        // What a control shows: its own graphics and state, or, when it has none, those of the plain
        // objects under it (the image of a drop object or a penguin).
        static string What(GameObject go)
        {
            string what = Host.Describe(go);
            if (what.Length > 0) return what;
            var parts = new List<string>();
            for (int i = 0; i < go.transform.childCount; i++)
            {
                var child = go.transform.GetChild(i).gameObject;
                if (child.GetComponent<IControl>() != null) continue;
                string d = Host.Describe(child);
                if (d.Length > 0 && d != "hidden") parts.Add(child.name + ":" + d);
            }
            return string.Join(" ", parts);
        }

        static IEnumerable<GameObject> ScrollItems(GameObject scroll)
        {
            if (scroll.transform.childCount == 0) yield break;
            var viewport = scroll.transform.GetChild(0);
            if (viewport.childCount == 0) yield break;
            var content = viewport.GetChild(0);
            for (int i = 0; i < content.childCount; i++) yield return content.GetChild(i).gameObject;
        }

        // <Root>.<Name>[.<Name>...], a name may carry [row] for a scroll list's row.
        public static GameObject Resolve(string path, out string problem)
        {
            problem = null;
            var parts = path.Split('.');
            var roots = Host.AllRootObjects().Where(g => g != null && g.name == parts[0]).ToList();
            var current = roots.FirstOrDefault(g => g.activeInHierarchy) ?? roots.FirstOrDefault();
            if (current == null) { problem = "no " + parts[0]; return null; }
            for (int p = 1; p < parts.Length; p++)
            {
                string name = parts[p];
                int row = -1;
                int bracket = name.IndexOf('[');
                if (bracket > 0 && name.EndsWith("]"))
                {
                    if (!int.TryParse(name.Substring(bracket + 1, name.Length - bracket - 2), out row)) { problem = "bad row in " + name; return null; }
                    name = name.Substring(0, bracket);
                }
                var found = Descendants(current.transform).Where(t => t.name == name).ToList();
                var next = found.FirstOrDefault(t => t.gameObject.activeInHierarchy) ?? found.FirstOrDefault();
                if (next == null) { problem = "no " + string.Join(".", parts.Take(p + 1)); return null; }
                current = next.gameObject;
                if (row >= 0)
                {
                    var rows = ScrollItems(current).Where(g => g.activeInHierarchy && g.name.StartsWith("GrowItem")).ToList();
                    if (row >= rows.Count) { problem = "no row " + row + " in " + string.Join(".", parts.Take(p + 1)); return null; }
                    current = rows[row];
                }
            }
            return current;
        }

        static IEnumerable<Transform> Descendants(Transform t)
        {
            var queue = new Queue<Transform>();
            queue.Enqueue(t);
            while (queue.Count > 0)
            {
                var x = queue.Dequeue();
                for (int i = 0; i < x.childCount; i++)
                {
                    yield return x.GetChild(i);
                    queue.Enqueue(x.GetChild(i));
                }
            }
        }
    }
}
