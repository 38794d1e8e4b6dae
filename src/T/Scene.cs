/*
 * Lists three scenes after None; Scene_UI and Scene_Resources match the strings in C.Scene.
 */
namespace T {
    public enum Scene
    {
        None,
        Scene_UI,
        Scene_Main,
        Scene_Resources
    }
}
