// Stand-in for uGUI's containers, effects and layout (UnityEngine.UI.ScrollRect, Shadow, Outline,
// Mask, LayoutElement, ContentSizeFitter, HorizontalLayoutGroup, VerticalLayoutGroup, CanvasScaler,
// GraphicRaycaster): not Unity, only the members the game's code calls. Nothing is laid out or drawn
// here; the components exist so that objects carry them as in the game's scenes.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    [RequireComponent(typeof(RectTransform))]
    public class ScrollRect : UIBehaviour
    {
        [SerializeField] RectTransform m_Content;

        // What scrolls: the child whose position the scroll view moves.
        public RectTransform content { get { return m_Content; } set { m_Content = value; } }

        // Ends the scroll's coasting. Positions here change only when set, so there is no motion to end.
        public void StopMovement()
        {
        }
    }

    public class Shadow : UIBehaviour
    {
        [SerializeField] Color m_EffectColor = new Color(0f, 0f, 0f, 0.5f);

        public Color effectColor { get { return m_EffectColor; } set { m_EffectColor = value; } }
    }

    public class Outline : Shadow
    {
    }

    [RequireComponent(typeof(RectTransform))]
    public class Mask : UIBehaviour
    {
    }

    [RequireComponent(typeof(RectTransform))]
    public class LayoutElement : UIBehaviour
    {
    }

    [RequireComponent(typeof(RectTransform))]
    public class ContentSizeFitter : UIBehaviour
    {
    }

    [RequireComponent(typeof(RectTransform))]
    public class HorizontalLayoutGroup : UIBehaviour
    {
    }

    [RequireComponent(typeof(RectTransform))]
    public class VerticalLayoutGroup : UIBehaviour
    {
    }

    [RequireComponent(typeof(Canvas))]
    public class CanvasScaler : UIBehaviour
    {
    }

    [RequireComponent(typeof(Canvas))]
    public class GraphicRaycaster : UIBehaviour
    {
    }
}
