// Stand-in for uGUI's graphics (UnityEngine.UI.Graphic, MaskableGraphic, Image, Text) and
// UnityEngine.TextAnchor: not Unity, only the members the game's code calls. Plain objects: nothing is
// drawn; what they would show is read by the host (Host.Describe in HostUI.cs).
using UnityEngine.EventSystems;

namespace UnityEngine
{
    public enum TextAnchor
    {
        UpperLeft = 0,
        UpperCenter = 1,
        UpperRight = 2,
        MiddleLeft = 3,
        MiddleCenter = 4,
        MiddleRight = 5,
        LowerLeft = 6,
        LowerCenter = 7,
        LowerRight = 8,
    }
}

namespace UnityEngine.UI
{
    [DisallowMultipleComponent]
    [RequireComponent(typeof(RectTransform))]
    [RequireComponent(typeof(CanvasRenderer))]
    public abstract class Graphic : UIBehaviour
    {
        [SerializeField] Color m_Color = Color.white;

        public virtual Color color { get { return m_Color; } set { m_Color = value; } }

        public RectTransform rectTransform { get { return transform as RectTransform; } }

        // Faded out (0) or shown (1) by its control, as a toggle's mark is while the toggle is off.
        internal float m_CrossFadeAlpha = 1f;
    }

    public abstract class MaskableGraphic : Graphic
    {
    }

    public class Image : MaskableGraphic
    {
        [SerializeField] Sprite m_Sprite;

        public Sprite sprite { get { return m_Sprite; } set { m_Sprite = value; } }

        // Sizes the RectTransform to the sprite's size in pixels (anchors closed to a point).
        public void SetNativeSize()
        {
            var rt = rectTransform;
            if (m_Sprite == null || rt == null) return;
            rt.anchorMax = rt.anchorMin;
            rt.sizeDelta = new Vector2(m_Sprite.rect.width, m_Sprite.rect.height);
        }
    }

    public class Text : MaskableGraphic
    {
        [SerializeField] string m_Text = string.Empty;
        [SerializeField] int m_FontSize = 14;
        [SerializeField] int m_MaxSize = 40;
        [SerializeField] TextAnchor m_Alignment = TextAnchor.UpperLeft;

        public Text() { color = new Color(50f / 255f, 50f / 255f, 50f / 255f, 1f); }

        public virtual string text { get { return m_Text; } set { m_Text = value ?? string.Empty; } }
        public int fontSize { get { return m_FontSize; } set { m_FontSize = value; } }
        // The largest size Best Fit may grow the text to.
        public int resizeTextMaxSize { get { return m_MaxSize; } set { m_MaxSize = value; } }
        public TextAnchor alignment { get { return m_Alignment; } set { m_Alignment = value; } }
    }
}
