namespace TORTEVIO.UI.Group.GroupAutoGen
{
    /// <summary>
    /// The generated group index tables under the name the generated groups import; Group,
    /// League and IsValid are those of TORTEVIO.UI.Enum.
    /// </summary>
    public class Enum : TORTEVIO.UI.Enum
    {
    }
}
