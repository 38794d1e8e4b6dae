/// <summary>
/// Empty class whose only member is a parameterless constructor with an empty body.
/// </summary>
public class MainAsset
{
    public MainAsset()
	{
	}
}
