using TORTEVIO;

namespace TORTEVIO.T
{
    /// <summary>
    /// Fills the implementing object from a parsed Newtonsoft JObject.
    /// </summary>
    public interface SetByJson
    {
        void SetByJson( Newtonsoft.Json.Linq.JObject jObject );
    }
} // end of TORTEVIO namespace
