using System;

public static class DefaultFunc<TRet>
{
	public static void MakeDefault(ref Func<TRet> val)
	{
		val = s_Del;	
	}
	public static Func<TRet> s_Del = () => { return default; };
	
}
public static class DefaultFunc<Ty0,TRet>
{
	public static void MakeDefault(ref Func<Ty0,TRet> val)
	{
		val = s_Del;
	}
	public static Func<Ty0,TRet> s_Del = (Ty0 ty0) => { return default; };

}
public static class DefaultFunc<Ty0,Ty1,TRet>
{
	public static void MakeDefault(ref Func<Ty0,Ty1,TRet> val)
	{
		val = s_Del;
	}
	public static Func<Ty0,Ty1,TRet> s_Del = (Ty0 ty0,Ty1 ty1) => { return default; };

}
public static class DefaultFunc<Ty0,Ty1,Ty2,TRet>
{
	public static void MakeDefault(ref Func<Ty0,Ty1,Ty2,TRet> val)
	{
		val = s_Del;

	}
	public static Func<Ty0,Ty1,Ty2,TRet> s_Del = (Ty0 ty0,Ty1 ty1,Ty2 ty2) => { return default; };

}
public static class DefaultFunc<Ty0,Ty1,Ty2,Ty3,TRet>
{
	public static void MakeDefault(ref Func<Ty0,Ty1,Ty2,Ty3,TRet> val)
	{
		val = s_Del;
	}
	public static Func<Ty0,Ty1,Ty2,Ty3,TRet> s_Del = (Ty0 ty0,Ty1 ty1,Ty2 ty2,Ty3 ty3) => { return default; };
}
