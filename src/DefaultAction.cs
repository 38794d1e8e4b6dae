using System;

/// <summary>
/// make default(none action)
/// </summary>
public static class DefaultAction
{
    /// <summary>
    /// 디폴트 delegate 만들기
    /// </summary>
    /// <param name="val">디폴트로 설정할 delegate</param>        
    public static void MakeDefault(ref System.Action val) { val = s_Del; }
    public static System.Action s_Del = () => { };
}


/// <summary>
/// make default(none action)
/// </summary>
public static class DefaultAction<Ty0>
{
    /// <summary>
    /// 디폴트 delegate 만들기
    /// </summary>
    /// <param name="val">디폴트로 설정할 delegate</param>        
    public static void MakeDefault(ref System.Action<Ty0> val) { val = s_Del; }
    public static System.Action<Ty0> s_Del = (Ty0 ty0) => { };
}


/// <summary>
/// make default(none action)
/// </summary>
public static class DefaultAction<Ty0, Ty1>
{
    /// <summary>
    /// 디폴트 delegate 만들기
    /// </summary>
    /// <param name="val">디폴트로 설정할 delegate</param>        
    public static void MakeDefault(ref System.Action<Ty0, Ty1> val) { val = s_Del; }
    public static System.Action<Ty0, Ty1> s_Del = (Ty0 ty0, Ty1 ty1) => { };
}
