public static class DefaultAction<Ty0,Ty1,Ty2>
{
	public static void MakeDefault(ref System.Action<Ty0,Ty1,Ty2> val)
	{
		val = s_Del;
	}
	public static System.Action<Ty0,Ty1,Ty2> s_Del = (Ty0 ty0,Ty1 ty1,Ty2 ty2) => {};

}
public static class DefaultAction<Ty0,Ty1,Ty2,Ty3>
{
	public static void MakeDefault(ref System.Action<Ty0,Ty1,Ty2,Ty3> val)
	{
		val = s_Del;
	}
	public static System.Action<Ty0,Ty1,Ty2,Ty3> s_Del = (Ty0 ty0,Ty1 ty1,Ty2 ty2,Ty3 ty3) => {};

}
