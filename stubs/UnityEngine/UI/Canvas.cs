// Stand-in for Unity's Canvas and CanvasRenderer (namespace UnityEngine, module UIModule): not Unity,
// only the members the game's code calls. Nothing is drawn; the host reads what is shown from the
// objects (HostUI.cs), and orders canvases by sortingOrder.
namespace UnityEngine
{
    public sealed class Canvas : Behaviour
    {
        // Canvases with a higher sortingOrder are drawn over those with a lower one.
        public int sortingOrder { get; set; }
    }

    public sealed class CanvasRenderer : Component
    {
    }
}
