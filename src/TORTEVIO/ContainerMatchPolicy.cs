namespace TORTEVIO
{
	/// <summary>
	/// Chooses which side's extra elements are tolerated when two containers differ in length.
	/// </summary>
	public enum ContainerMatchPolicy
	{
		All, OnlyLhsOverflow, OnlyRhsOverflow 
	}
} // end of namespace
