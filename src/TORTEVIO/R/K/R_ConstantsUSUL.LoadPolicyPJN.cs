/*
 * Lists three load sources: StreamingAssets is zero and the default, followed by Scene and AWS_S3.
 */
#region auto generate : class define scope

#endregion // auto generate : class define scope
namespace TORTEVIO.R.K {
    public enum LoadPolicy
    {
        #region auto generate : etc class define scope

        #endregion // auto generate : etc class define scope
        StreamingAssets,
        Scene,
        AWS_S3
    }
}
