// Stand-in for the Unity engine (UnityEngine assembly): not Unity, only the members the game's code calls.
// Skeleton of the object model; the engine stand-in fills in the behaviour.
namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject == null ? null : gameObject.transform; } }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
    }

    public class Transform : Component
    {
    }

    public class RectTransform : Transform
    {
    }

    public sealed class GameObject : Object
    {
        public Transform transform { get; internal set; }
    }
}
