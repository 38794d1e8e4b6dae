/*
 * Lists two storage places after None: LocalDisk at 1 and AWS_S3 at 2.
 */
#region auto generate : class define scope

#endregion // auto generate : class define scope
namespace TORTEVIO.ResourceData.K {
    public enum Storage
    {
        #region auto generate : etc class define scope

        #endregion // auto generate : etc class define scope
        None,
        LocalDisk,
        AWS_S3
    }
}
