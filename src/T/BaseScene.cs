/*
 * Defines the scene states None, Init and InitEnd, and three delegates over IBsData: one checks an
 * instance and returns a ValidTypes.Result, one fills an instance from JSON text, and one builds
 * an instance from JSON text.
 */
#region auto generate : type define scope
using TORTEVIO.UI;
#endregion // auto generate : type define scope



using UnityEngine;
using TORTEVIO;
using TORTEVIO.Event.K;

// 기초가 되는 씬 
namespace T {
    public enum BaseSceneState
    {
        None,
        Init, 
        InitEnd, 
    }

    public delegate ValidTypes.Result VaildCheckHelper( IBsData checkInstance ); 
    public delegate void JsonDataSet( IBsData lhs, string jsonFormat ); 
    public delegate IBsData MakeJsonDataByJson( string jsonFormat ); 

    #region auto generate : event init
    #endregion // auto generate : event init
    #region auto generate : variable setter and getter
    #endregion // auto generate : variable setter and getter


}
