// Stand-in for the Unity engine: the host's side of uGUI input and display (what Unity's input module
// and renderer do), for the player program and the tests. Nothing in the game's code calls it.
// A tap is a touch pressed and released on an object, delivered as Unity delivers a touch:
//   Hold:    PointerEnter (to the object and each parent), PointerDown (to the nearest object, from the
//            object up its parents, that takes it: an EventTrigger or a Selectable);
//   Release: PointerUp (to the object that took PointerDown), PointerClick (when the nearest object
//            taking a click, an EventTrigger, Button or Toggle, is the one that took PointerDown),
//            PointerExit (to the object and each parent).
// Only active and enabled components take events. A Button's click calls onClick, a Toggle's click flips
// isOn, both only while interactable; an EventTrigger calls its entries for that event type.
// Exceptions thrown by the game's listeners are logged (Debug.LogException), as Unity does.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace UnityEngine
{
    public static partial class Host
    {
        static readonly Dictionary<GameObject, GameObject> s_pressed = new Dictionary<GameObject, GameObject>();

        // Press and release on the object. True when something on it (or a parent) took the press or click.
        public static bool Tap(GameObject target)
        {
            bool down = Hold(target);
            bool up = Release(target);
            return down || up;
        }

        // Press on the object and keep holding. True when something took the press.
        public static bool Hold(GameObject target)
        {
            if (target == null || !target.activeInHierarchy) return false;
            foreach (var g in Chain(target)) Deliver(g, EventTriggerType.PointerEnter);
            var press = Nearest(target, EventTriggerType.PointerDown);
            if (press != null) Deliver(press, EventTriggerType.PointerDown);
            else press = Nearest(target, EventTriggerType.PointerClick);
            s_pressed[target] = press;
            return press != null;
        }

        // Lift the touch held on the object (Hold). True when something took the release or the click.
        public static bool Release(GameObject target)
        {
            if ((object)target == null) return false;
            GameObject press;
            s_pressed.TryGetValue(target, out press);
            s_pressed.Remove(target);
            bool taken = false;
            if (press != null)
            {
                taken |= Deliver(press, EventTriggerType.PointerUp);
                var click = target != null && target.activeInHierarchy ? Nearest(target, EventTriggerType.PointerClick) : null;
                if (click != null && click == press) taken |= Deliver(press, EventTriggerType.PointerClick);
            }
            if (target != null)
                foreach (var g in Chain(target)) Deliver(g, EventTriggerType.PointerExit);
            return taken;
        }

        // Type the text into the InputField on the object and finish editing (sets text, which reports
        // onValueChanged when it changed, then onEndEdit). False when there is no usable InputField.
        public static bool Type(GameObject target, string text)
        {
            if (target == null) return false;
            var field = target.GetComponent<InputField>();
            if (field == null || !field.IsUsable()) return false;
            try { field.Enter(text); }
            catch (Exception e) { Debug.LogException(e, field); }
            return true;
        }

        // What a player sees on the object itself (not its children), e.g.
        //   "Score: 10"  sprite=btn_ok  button(disabled)  toggle=on  slider=30/60  input="abc"
        // "hidden" for an object that is not active; Text and Image only while enabled and not faded out
        // (a toggle's mark while the toggle is off; a colour of alpha 0).
        public static string Describe(GameObject target)
        {
            if (target == null) return "";
            if (!target.activeInHierarchy) return "hidden";
            var parts = new List<string>();
            foreach (var c in target.GetComponents<Component>())
            {
                var b = c as Behaviour;
                if (b != null && !b.enabled) continue;
                if (c is Graphic gr && (gr.m_CrossFadeAlpha <= 0f || gr.color.a <= 0f)) continue;
                if (c is InputField f) parts.Add("input=\"" + f.text + "\"");
                else if (c is Button bt) parts.Add(bt.interactable ? "button" : "button(disabled)");
                else if (c is Toggle tg) parts.Add("toggle=" + (tg.isOn ? "on" : "off") + (tg.interactable ? "" : "(disabled)"));
                else if (c is Slider sl) parts.Add("slider=" + Num(sl.value) + "/" + Num(sl.maxValue));
                else if (c is Text tx) parts.Add("\"" + tx.text + "\"");
                else if (c is Image im) parts.Add("sprite=" + (im.sprite == null ? "none" : im.sprite.name));
            }
            return string.Join(" ", parts);
        }

        static string Num(float v) { return v.ToString("0.##", CultureInfo.InvariantCulture); }

        static IEnumerable<GameObject> Chain(GameObject target)
        {
            var list = new List<GameObject>();
            for (var t = target.transform; t != null; t = t.parent) list.Add(t.gameObject);
            return list;
        }

        static bool Takes(Component c, EventTriggerType type)
        {
            var b = c as Behaviour;
            if (b == null || !b.isActiveAndEnabled) return false;
            if (c is EventTrigger) return true;
            if (type == EventTriggerType.PointerClick) return c is Button || c is Toggle;
            return c is Selectable;
        }

        static GameObject Nearest(GameObject target, EventTriggerType type)
        {
            foreach (var g in Chain(target))
                if (g.GetComponents<Component>().Any(c => Takes(c, type))) return g;
            return null;
        }

        static bool Deliver(GameObject g, EventTriggerType type)
        {
            bool taken = false;
            foreach (var c in g.GetComponents<Component>())
            {
                if (!Takes(c, type)) continue;
                taken = true;
                try
                {
                    if (c is EventTrigger et) et.Execute(type, new BaseEventData(Object.FindObjectOfType<EventSystem>()));
                    else if (type == EventTriggerType.PointerClick && c is Button bt) bt.Press();
                    else if (type == EventTriggerType.PointerClick && c is Toggle tg) tg.Click();
                }
                catch (Exception e) { Debug.LogException(e, c); }
            }
            return taken;
        }
    }
}
