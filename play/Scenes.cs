// The scenes the game loads, built as Unity would load them from its scene files (which this project does
// not have): each builder creates the objects that scene held, from the game's own types. Types are found
// by name in the game's assembly, so a group, key or control class added to the game needs no change here.
//   Scene_Main (the boot scene; its name parses as T.Scene): "Main Camera" (tag MainCamera), "EventSystem"
//     (tag EventSystem, EventSystem), "GameStarter" (TORTEVIO.GameStarter), "SceneStarter" (S.SceneStarter),
//     "LogoMain" (LogoMain, with the logo: a Canvas and an Image showing sprite "Logo").
//   Scene_UI: "UIVVMgr" (TORTEVIO.UI.UIVVMgr), and one root per TORTEVIO.UI.K.Group member, named so, holding
//     TORTEVIO.UI.Group.<Name>.<Name> (its RequireComponents add Canvas, CanvasScaler, GraphicRaycaster) with
//     its Property and LocalSpriteAtlas; its one child "Root"; under Root one object per other GroupKeys member,
//     named so, holding the control class of the group's property of that name, with the uGUI parts that
//     control looks up (see Decorate).
//   Scene_Resources: "RVVMgr" (TORTEVIO.R.RVVMgr) with its child "ResourceBase" (IRVVMgr.ResourceBase).
// The managers: the boot asks for IIVVMgrBehaviourTemplete<IUIVVMgr>.Instance (SceneStarter, and GameStarter's
// MgrStaticInit pass) on its first frame, before Scene_UI is loaded; MakeSingleton then makes the "UIVVMgr"
// object, by that name. The scene's "UIVVMgr" is the object MakeSingleton looks for by name, so a scene loaded
// after it was made does not place a second one (two would leave IUIVVMgr.GetMgr without a manager). The same
// holds for "RVVMgr" in Scene_Resources.
// Group Property (lost with the scene; chosen from what the code implies):
//   show strategy ShowAtPrevisibleState (the groups set themselves up on OnDisplay.PreVisible, which only that
//   strategy raises), unshow strategy UnshowAutomatic (nothing in the code finishes a manual unshow), destroy
//   strategy JustOutOfCamera (UndisplayGameScreen parks the group off camera), attached to the UI scene.
//   Sorting order (drawing order, bottom first): Shadow 0 (shown once at boot and never closed, so it lies under
//   everything); pages (LoadingPanel, MainPage, the five games) 10; GameStartEnd 20 (the countdown and game-over
//   banner over a game); windows opened over a page 30; windows opened from another window (SelectCountryWindow
//   and SelectLogin from OptionWindow, NicknameWindow after SelectLogin) 35; PopupWindow 50 (over any window);
//   LogoPanel 60 (the logo covers the loading panel until it is closed). A group not named here is a page (10).
// Sizes: see ScreenSize. Scene references held in a group's own fields: see WireFields. Places of layout
// markers: see MarkerPosition. Outlines on texts: see s_outlined. Images switched off at load: see StartsOff.
// Controls held by the control that moves or hides them (labels on buttons and bars among them): see Nest.
// Buttons whose group reacts to a press and its release (OnControl.PressBttton/ExitButton), ButtonAbility
// Click_Press with an EventTrigger: ShiningStar Left and Right. Every other button: Click.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using TORTEVIO.UI.Controls;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Play
{
    public static class Scenes
    {
        static readonly Assembly Game = typeof(T.Scene).Assembly;

        static readonly Dictionary<string, int> s_sortingOrder = new Dictionary<string, int>
        {
            { "Shadow", 0 },
            { "GameStartEnd", 20 },
            { "ExplainGame", 30 }, { "SelectGame", 30 }, { "RankingPage", 30 }, { "OptionWindow", 30 },
            { "ResultGame", 30 }, { "PauseWindow", 30 }, { "ContinueWindow", 30 },
            { "SelectCountryWindow", 35 }, { "SelectLogin", 35 }, { "NicknameWindow", 35 },
            { "PopupWindow", 50 },
            { "LogoPanel", 60 },
        };
        const int PageOrder = 10;

        // Sizes: a group, its Root, its backdrop and a game's play field cover the screen (720x1280, the
        // size the code lays out for); any other control keeps RectTransform's default size.
        static readonly Vector2 ScreenSize = new Vector2(720, 1280);
        static readonly HashSet<string> s_fullScreen = new HashSet<string> { "BgPanel", "Bg", "Background", "GameView" };

        static readonly HashSet<string> s_pressButtons = new HashSet<string> { "ShiningStar.Left", "ShiningStar.Right" };

        // Texts whose group reads an Outline on them (GetComponent<Outline>): the combo counters.
        static readonly HashSet<string> s_outlined = new HashSet<string> { "GemStoneCatch.Combo", "PenguinHouse.Combo" };

        // Images switched off in the scene, that the code switches on when needed: GemStoneCatch's Frame01..28
        // (the highlight of the tapped box) and Cover01..35 (the covers over the board while paused).
        static bool StartsOff(string groupName, string key)
        {
            return groupName == "GemStoneCatch" && (key.StartsWith("Frame") || key.StartsWith("Cover"));
        }

        // Layout markers a game reads its places from (anchoredPosition): PenguinHouse's queue Pos1 (front,
        // low in the middle) to Pos9 (back), 60 apart up the screen; LeftPos/RightPos beside the front, where a
        // sent penguin walks off; HidePos where the line leads, past the top edge (the queue runs off there on a
        // wrong tap); Penguin1..4, the side signs (odd left, even right, as SetPenguinImage sends them), just above
        // the bottom edge, so that the 150 drop the code hides a sign by takes it below the edge.
        // DessertRunner's AlayImage: the right end of Alay's run along the question row (the row is
        // laid out around the middle, up to 7 items of 100 + 2 apart: x within +-353), just past the screen edge;
        // the left end mirrors it. GemStoneCatch's RunIlenoar: the right end of the runner's crossing (the left
        // end mirrors it), just past the screen edge; HideIlenoar: where the thief waits unseen, below the bottom
        // edge (it comes up to the middle, 0,0, to steal).
        static Vector2? MarkerPosition(string groupName, string key)
        {
            if (groupName == "DessertRunner" && key == "AlayImage") return new Vector2(420, 0);
            if (groupName == "GemStoneCatch" && key == "RunIlenoar") return new Vector2(420, 0);
            if (groupName == "GemStoneCatch" && key == "HideIlenoar") return new Vector2(0, -700);
            if (groupName != "PenguinHouse") return null;
            int n;
            if (key.StartsWith("Pos") && int.TryParse(key.Substring(3), out n)) return new Vector2(0, -300 + 60 * (n - 1));
            if (key == "LeftPos") return new Vector2(-240, -300);
            if (key == "RightPos") return new Vector2(240, -300);
            if (key == "HidePos") return new Vector2(0, 700);
            if (key.StartsWith("Penguin") && int.TryParse(key.Substring(7), out n)) return new Vector2((n % 2 == 1 ? -1 : 1) * (n <= 2 ? 240 : 120), -540);
            return null;
        }

        // The boot scene's name: the T.Scene member that is not one of the scenes the boot appends.
        public static string BootSceneName()
        {
            var appended = System.Enum.GetNames(typeof(TORTEVIO.Scene.K.MainScene)).Select(n => "Scene_" + n);
            return System.Enum.GetNames(typeof(T.Scene)).First(n => n != "None" && !appended.Contains(n));
        }

        public static void Register()
        {
            Host.RegisterScene(BootSceneName(), BuildMain);
            Host.RegisterScene("Scene_UI", BuildUI);
            Host.RegisterScene("Scene_Resources", BuildResources);
        }

        static void Note(string text) { Console.Error.WriteLine("play: " + text); }

        static void BuildMain()
        {
            var camera = new GameObject("Main Camera");
            camera.tag = "MainCamera";
            camera.AddComponent<Camera>();

            var eventSystem = new GameObject("EventSystem");
            eventSystem.tag = "EventSystem";
            eventSystem.AddComponent<EventSystem>();

            new GameObject("GameStarter").AddComponent<TORTEVIO.GameStarter>();
            new GameObject("SceneStarter").AddComponent<global::S.SceneStarter>();

            var logo = new GameObject("LogoMain", typeof(RectTransform));
            logo.AddComponent<Canvas>();
            logo.AddComponent<Image>().sprite = Blank("Logo");
            logo.AddComponent<global::LogoMain>();
        }

        static void BuildResources()
        {
            if (GameObject.Find("RVVMgr") != null) return;
            var mgr = new GameObject("RVVMgr");
            new GameObject("ResourceBase").transform.SetParent(mgr.transform, false);
            mgr.AddComponent<TORTEVIO.R.RVVMgr>();
        }

        static void BuildUI()
        {
            if (GameObject.Find("UIVVMgr") == null)
                new GameObject("UIVVMgr").AddComponent<TORTEVIO.UI.UIVVMgr>();

            foreach (var name in System.Enum.GetNames(typeof(TORTEVIO.UI.K.Group)))
            {
                var groupType = Game.GetType("TORTEVIO.UI.Group." + name + "." + name);
                if (groupType == null || groupType.IsAbstract)
                {
                    Note("group class TORTEVIO.UI.Group." + name + "." + name + " is not in the game's build; no " + name + " in Scene_UI");
                    continue;
                }
                try { BuildGroup(name, groupType); }
                catch (Exception e) { Note("building " + name + " failed: " + e); }
            }
        }

        static void BuildGroup(string name, Type groupType)
        {
            var go = new GameObject(name, typeof(RectTransform));
            go.GetComponent<RectTransform>().sizeDelta = ScreenSize;
            var group = go.AddComponent(groupType);

            var property = new TORTEVIO.RData.T.UIGroupProperty();
            property.SetName(name);
            property.SetGroupAttached(TORTEVIO.UI.K.GroupAttached.AttechUIScene);
            property.SetGroupShowStrategy(TORTEVIO.UI.K.GroupShowStrategy.ShowAtPrevisibleState);
            property.SetGroupUnshowStrategy(TORTEVIO.UI.K.GroupUnshowStrategy.UnshowAutomatic);
            property.SetGroupDestoryStrategy(TORTEVIO.UI.K.GroupDestoryStrategy.JustOutOfCamera);
            int order;
            property.SetSortingOrder(s_sortingOrder.TryGetValue(name, out order) ? order : PageOrder);
            groupType.GetField("Property").SetValue(group, property);
            groupType.GetField("LocalSpriteAtlas").SetValue(group, LocalSpriteAtlas(groupType));

            var keysType = (Type)groupType.GetMethod("GroupKeysType").Invoke(group, null);
            var root = new GameObject("Root", typeof(RectTransform));
            root.GetComponent<RectTransform>().sizeDelta = ScreenSize;
            root.transform.SetParent(go.transform, false);
            AddControl(name, groupType, root, "Root");
            foreach (var key in System.Enum.GetNames(keysType))
            {
                if (key == "None" || key == "End" || key == "Root") continue;
                var child = new GameObject(key, typeof(RectTransform));
                if (s_fullScreen.Contains(key)) child.GetComponent<RectTransform>().sizeDelta = ScreenSize;
                var marker = MarkerPosition(name, key);
                if (marker.HasValue) child.GetComponent<RectTransform>().anchoredPosition = marker.Value;
                child.transform.SetParent(root.transform, false);
                AddControl(name, groupType, child, key);
                if (s_outlined.Contains(name + "." + key)) child.AddComponent<Outline>();
                if (StartsOff(name, key)) child.GetComponent<Image>().enabled = false;
            }
            WireFields(name, group, root);
            Nest(name, root);
        }

        // ResultGame's NewRecordText is the label on the NewRecord badge, shown and hidden with it; PauseWindow's
        // LimitCount (the pauses left) is the text of its MessagePanel, shown only for the games that count pauses.
        // LoadingPanel's LoginButton holds its logo CALogo and its label LoginBtnText, LoadingBar its LoadingPercent;
        // PopupWindow's OKButton, ConfirmButton and CancelButton hold their labels OKBtnText, ConfirmBtnText and
        // CancelText. Each is hidden with the control that holds it.
        // Controls that move together, held by the one that moves (as the scene nests them): ShiningStar's
        // LutieN holds her image LutieImageN and her basket BasketN; both Luties run along a line near the
        // bottom (y -420: the code catches drops whose y is within -510..-335) that holds them, so the code's
        // LutieN.anchoredPosition (x, 0) stands on that line.
        static void Nest(string name, GameObject root)
        {
            if (name == "ResultGame") Hold(root, "NewRecord", "NewRecordText");
            if (name == "PauseWindow") Hold(root, "MessagePanel", "LimitCount");
            if (name == "LoadingPanel") Hold(root, "LoginButton", "CALogo", "LoginBtnText");
            if (name == "LoadingPanel") Hold(root, "LoadingBar", "LoadingPercent");
            if (name == "PopupWindow") Hold(root, "OKButton", "OKBtnText");
            if (name == "PopupWindow") Hold(root, "ConfirmButton", "ConfirmBtnText");
            if (name == "PopupWindow") Hold(root, "CancelButton", "CancelText");
            if (name != "ShiningStar") return;
            var line = Child(root, "LutieLine");
            line.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -420);
            foreach (var n in new[] { "1", "2" })
            {
                var lutie = root.transform.Find("Lutie" + n);
                root.transform.Find("LutieImage" + n).SetParent(lutie, false);
                root.transform.Find("Basket" + n).SetParent(lutie, false);
                lutie.SetParent(line.transform, false);
            }
        }

        static void Hold(GameObject root, string holder, params string[] held)
        {
            foreach (var n in held) root.transform.Find(n).SetParent(root.transform.Find(holder), false);
        }

        // Scene references a group class holds in its own fields (set in the scene, not found by code):
        //   RankingPage.UpperScroll: the ScrollRect of the banner strip (RankingType); UpperContent: what it
        //   scrolls, the banners' panel (Content).
        static void WireFields(string name, Component group, GameObject root)
        {
            if (name == "RankingPage")
            {
                var strip = root.transform.Find("RankingType").gameObject;
                group.GetType().GetField("UpperScroll").SetValue(group, strip.GetComponent<ScrollRect>() ?? strip.AddComponent<ScrollRect>());
                group.GetType().GetField("UpperContent").SetValue(group, root.transform.Find("Content").GetComponent<RectTransform>());
            }
        }

        // Blank sprites named after the group's InnerLocalSprite entries, each at its atlas slot
        // (s_SpriteStartIndices; an entry at -1 has no slot). A slot between one entry's start and the next
        // start is a further frame of that entry: "<Name>#1", "<Name>#2", ...
        // An entry read by key (Get<Name>(key): GetIconFood(Food), GetBanner(MiniGame)) is at its start plus
        // the key's value (keys count from 1, None = 0 reads the slot before): "<Name>#<key value>".
        static UnityEngine.Sprite[] LocalSpriteAtlas(Type groupType)
        {
            Type inner = null;
            for (var t = groupType; t != null && inner == null; t = t.BaseType)
                inner = t.GetNestedType("InnerLocalSprite");
            if (inner == null) return new UnityEngine.Sprite[0];
            var info = inner.GetNestedType("Info");
            var starts = (int[])inner.GetField("s_SpriteStartIndices", BindingFlags.Public | BindingFlags.Static).GetValue(null);
            var names = new SortedDictionary<int, string>();
            foreach (var value in System.Enum.GetValues(info))
            {
                int v = Convert.ToInt32(value);
                int slot = v < starts.Length ? starts[v] : v;
                if (slot >= 0 && !names.ContainsKey(slot) && KeyType(inner, System.Enum.GetName(info, value)) == null) names[slot] = System.Enum.GetName(info, value);
            }
            foreach (var value in System.Enum.GetValues(info))
            {
                var keys = KeyType(inner, System.Enum.GetName(info, value));
                int v = Convert.ToInt32(value);
                int slot = v < starts.Length ? starts[v] : v;
                if (keys != null)
                    foreach (var key in System.Enum.GetValues(keys))
                    {
                        int k = Convert.ToInt32(key);
                        if (k > 0 && slot + k >= 0 && System.Enum.GetName(keys, key) != "End" && !names.ContainsKey(slot + k))
                            names[slot + k] = System.Enum.GetName(info, value) + "#" + k;
                    }
            }
            int length = names.Count == 0 ? 0 : names.Keys.Max() + 1;
            var atlas = new UnityEngine.Sprite[length];
            string last = null;
            int frame = 0;
            for (int i = 0; i < length; i++)
            {
                string name;
                if (names.TryGetValue(i, out name)) { last = name; frame = 0; }
                else name = last == null ? "" : last + "#" + (++frame);
                atlas[i] = Blank(name);
            }
            return atlas;
        }

        // The key enum of an entry's Get<Name>(key) accessor, or null.
        static Type KeyType(Type inner, string entry)
        {
            var get = inner.GetMethod("Get" + entry);
            var parameters = get == null ? null : get.GetParameters();
            return parameters != null && parameters.Length == 1 && parameters[0].ParameterType.IsEnum ? parameters[0].ParameterType : null;
        }

        static UnityEngine.Sprite Blank(string name)
        {
            var sprite = UnityEngine.Sprite.Create(null, new Rect(0, 0, 1, 1), new Vector2(0.5f, 0.5f));
            sprite.name = name;
            return sprite;
        }

        // The control class for the key: the type of the group's property of that name (the generated
        // accessor), or of the nearest concrete class of the same name that derives from it.
        static Type ControlType(Type owner, string key)
        {
            var prop = owner.GetProperty(key, BindingFlags.Public | BindingFlags.Instance | BindingFlags.FlattenHierarchy);
            if (prop == null || !typeof(IControl).IsAssignableFrom(prop.PropertyType)) return null;
            var type = prop.PropertyType;
            // A class of the same name deriving from it (one control class under two namespaces) is built, so
            // a cast to either name holds.
            var same = GameTypes().FirstOrDefault(t => !t.IsAbstract && t != type && t.Name == type.Name && type.IsAssignableFrom(t));
            if (same != null) type = same;
            if (type.IsAbstract) type = GameTypes().FirstOrDefault(t => !t.IsAbstract && type.IsAssignableFrom(t));
            return type;
        }

        static Type[] s_types;
        static Type[] GameTypes() { return s_types ?? (s_types = Game.GetTypes()); }

        static void AddControl(string groupName, Type owner, GameObject go, string key)
        {
            var type = ControlType(owner, key);
            if (type == null)
            {
                Note(owner.Name + "." + key + ": no control class found; a panel stands in");
                type = typeof(PanelControl_AutoGen);
            }
            var control = go.AddComponent(type);
            Decorate(groupName, key, go, control);
        }

        static GameObject Child(GameObject parent, string name, params Type[] components)
        {
            var go = new GameObject(name, new[] { typeof(RectTransform) }.Concat(components).ToArray());
            go.transform.SetParent(parent.transform, false);
            return go;
        }

        // The uGUI parts each control class looks up (GetComponent / Find / GetChild in its source).
        static void Decorate(string groupName, string key, GameObject go, Component control)
        {
            if (control is SIButtonControl)
            {
                var button = go.GetComponent<Button>();
                button.targetGraphic = go.GetComponent<Image>();
                if (s_pressButtons.Contains(groupName + "." + key))
                {
                    control.GetType().GetField("ButtonAbility").SetValue(control, TORTEVIO.UI.K.ButtonAbility.Click_Press);
                    go.AddComponent<EventTrigger>();
                }
                else
                    control.GetType().GetField("ButtonAbility").SetValue(control, TORTEVIO.UI.K.ButtonAbility.Click);
            }
            else if (control is SIInputFieldControl)
            {
                var field = go.GetComponent<InputField>();
                field.targetGraphic = go.GetComponent<Image>();
                field.placeholder = Child(go, "Placeholder", typeof(CanvasRenderer), typeof(Text)).GetComponent<Text>();
                field.textComponent = Child(go, "Text", typeof(CanvasRenderer), typeof(Text)).GetComponent<Text>();
            }
            else if (control is SIToggleControl)
            {
                var toggle = go.GetComponent<Toggle>();
                var background = Child(go, "Background", typeof(CanvasRenderer), typeof(Image));
                var mark = Child(background, "Checkmark", typeof(CanvasRenderer), typeof(Image));
                toggle.targetGraphic = background.GetComponent<Image>();
                toggle.graphic = mark.GetComponent<Image>();
            }
            else if (control is SISliderControl || control is SliderControl)
            {
                var slider = go.GetComponent<Slider>();
                Child(go, "Background", typeof(CanvasRenderer), typeof(Image));
                var fill = Child(Child(go, "Fill Area"), "Fill", typeof(CanvasRenderer), typeof(Image));
                var handle = Child(Child(go, "Handle Slide Area"), "Handle", typeof(CanvasRenderer), typeof(Image));
                slider.fillRect = fill.GetComponent<RectTransform>();
                slider.handleRect = handle.GetComponent<RectTransform>();
                slider.targetGraphic = handle.GetComponent<Image>();
            }
            else if (control is SIDropObjControl)
            {
                Child(go, "Image", typeof(CanvasRenderer), typeof(Image));
                // The kind of object (T.Unity.Tags) is the key's prefix: GoldStar3, BadObject1, ...
                var typeField = control.GetType().GetField("_type");
                if (typeField != null && typeField.FieldType.IsEnum)
                {
                    var tag = System.Enum.GetNames(typeField.FieldType).Where(n => key.StartsWith(n, StringComparison.Ordinal)).OrderByDescending(n => n.Length).FirstOrDefault();
                    if (tag != null) typeField.SetValue(control, System.Enum.Parse(typeField.FieldType, tag));
                }
            }
            else if (control is SIPenguinObjControl)
            {
                Child(go, "Shadow", typeof(CanvasRenderer), typeof(Image));
                Child(go, "PenguinImage", typeof(CanvasRenderer), typeof(Image));
            }
            else if (control is ScrollControl)
                BuildScroll(groupName, go, control);
        }

        // ScrollControl: its child(0) is the viewport, whose child(0) is the content; under the content the
        // hidden row template "GrowItem" (and the fixed rows, when the list has them), each holding one object
        // per property of the row class, named so, as the row's InnerInit finds them.
        static void BuildScroll(string groupName, GameObject go, Component control)
        {
            var viewport = Child(go, "Viewport", typeof(Mask));
            viewport.GetComponent<RectTransform>().sizeDelta = new Vector2(600, 800);
            var content = Child(viewport, "Content");
            content.GetComponent<RectTransform>().sizeDelta = new Vector2(600, 800);
            var scrollRect = go.GetComponent<ScrollRect>() ?? go.AddComponent<ScrollRect>();
            scrollRect.content = content.GetComponent<RectTransform>();

            foreach (var part in new[] { "FixedUpperItem", "GrowItem", "FixedBottomItem" })
            {
                var itemType = (Type)control.GetType().GetMethod(part + "Type").Invoke(control, null);
                if (itemType == null || itemType == typeof(TORTEVIO.UI.IScrollItem)) continue;
                var item = Child(content, part);
                item.GetComponent<RectTransform>().sizeDelta = new Vector2(600, 100);
                foreach (var prop in itemType.GetProperties(BindingFlags.Public | BindingFlags.Instance))
                {
                    var controlType = ControlType(itemType, prop.Name);
                    if (controlType == null) continue;
                    var child = Child(item, prop.Name);
                    Decorate(groupName, prop.Name, child, child.AddComponent(controlType));
                }
            }
        }
    }
}
