/*
 * Pairs an optional SpriteRuntimeInfo with a K.FindResult status; both can be set only through the
 * two setter methods.
 */
using TORTEVIO.Hash;

namespace TORTEVIO.R.T
{
    public class FindResult
    {
        public FindResult() { }
        public void SetData(TSample.SpriteRuntimeInfo rhs)
        {
            this.Data = rhs;
        }
        public void SetResult(K.FindResult rhs)
        {
            this.Result = rhs;
        }
        public TSample.SpriteRuntimeInfo Data { get; private set; }
        public K.FindResult Result { get; private set; }
    }
}
