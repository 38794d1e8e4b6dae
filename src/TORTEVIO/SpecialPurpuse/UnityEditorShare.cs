namespace TORTEVIO.SpecialPurpuse
{
    /// <summary>
    /// Has no members; App.Act finds the UnityEditorShare assembly through it, as with Share and UnityShare.
    /// </summary>
    public class UnityEditorShare
    {

    }
}
