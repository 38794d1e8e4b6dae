namespace TORTEVIO.UnityShare
{
    /// <summary>
    /// Marks a behaviour whose editor-time initial state can be rebuilt (managers, UI groups and
    /// controls). Declares no members: only the managers carry MakeEditorInitState().
    /// </summary>
    public interface IMakeEditorInitState
    {
    }
}
