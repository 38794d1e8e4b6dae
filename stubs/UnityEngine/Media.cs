// Stand-in for the Unity engine (UnityEngine assembly): not Unity, only the members the game's code calls.
// Components and assets that show or sound nothing: Camera, AudioSource/AudioClip/AudioListener (silent;
// clips are 0 s long, so a non-looping sound has finished at once; each clip started is listed in
// Host.PlayedSounds), Texture2D/Sprite (no pixels kept), Animator (nothing to animate: every state has finished,
// normalizedTime 1), immediate-mode GUI (draws nothing; what the frame's OnGUI drew is listed in Host.GuiShown;
// a button is pressed only by the host, Host.PressGuiButton, in the next OnGUI pass).
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public static Camera main
        {
            get { return Engine.AllActiveObjects().Where(g => g.tag == "MainCamera").SelectMany(g => g.GetComponents<Camera>()).FirstOrDefault(c => c.enabled); }
        }
        public float orthographicSize { get; set; } = 5f;
    }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        bool m_playing;
        float m_volume = 1f;
        public AudioClip clip { get; set; }
        public float volume { get { return m_volume; } set { m_volume = Mathf.Clamp01(value); } }
        public float spatialBlend { get; set; }
        public bool mute { get; set; }
        public bool loop { get; set; }
        public bool playOnAwake { get; set; } = true;
        public float time { get; set; }
        public bool isPlaying { get { return m_playing && loop && clip != null && isActiveAndEnabled; } }
        public void Play()
        {
            m_playing = true;
            if (clip != null) Host.PlayedSounds.Add(clip.name + (mute ? " muted" : ""));
        }
        public void Stop() { m_playing = false; }
        public void Pause() { m_playing = false; }
    }

    public class AudioListener : Behaviour
    {
        public static float volume { get; set; } = 1f;
    }

    public enum TextureFormat { RGB24 = 3 }
    public enum FilterMode { Point = 0, Bilinear = 1 }

    public class Texture : Object
    {
        public FilterMode filterMode { get; set; } = FilterMode.Bilinear;
    }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height, TextureFormat format, bool mipChain) { }
        public void SetPixel(int x, int y, Color color) { }
        public void Apply() { }
    }

    public class Sprite : Object
    {
        public Rect rect { get; private set; }
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
        {
            return new Sprite { rect = rect, name = texture != null ? texture.name : "" };
        }
    }

    public class RuntimeAnimatorController : Object
    {
        public AnimationClip[] animationClips { get; set; } = new AnimationClip[0];
    }

    public class AnimationClip : Object { }

    public struct AnimatorStateInfo
    {
        public float normalizedTime { get { return 1f; } }
    }

    public class Animator : Behaviour
    {
        public RuntimeAnimatorController runtimeAnimatorController { get; set; }
        public void Play(string stateName, int layer, float normalizedTime) { }
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) { return new AnimatorStateInfo(); }
    }

    public static class GUI
    {
        public delegate void WindowFunction(int id);
        static bool s_inWindow;
        // The caption the host pressed, and the one this OnGUI pass answers (Engine.Step moves it over).
        internal static string s_pressed, s_pressing;
        public static Rect Window(int id, Rect clientRect, WindowFunction func, string text)
        {
            Host.GuiShown.Add("window \"" + text + "\"");
            s_inWindow = true;
            try { func?.Invoke(id); }
            finally { s_inWindow = false; }
            return clientRect;
        }
        public static void Label(Rect position, string text) { Host.GuiShown.Add((s_inWindow ? "  " : "") + "label \"" + text + "\""); }
        public static bool Button(Rect position, string text)
        {
            Host.GuiShown.Add((s_inWindow ? "  " : "") + "button \"" + text + "\"");
            if (s_pressing != text) return false;
            s_pressing = null;
            return true;
        }
    }
}
