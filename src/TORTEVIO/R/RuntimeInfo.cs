/*
 * A minimal record holding one K.R value in the public RKind field.
 */
using TORTEVIO.R.K;

namespace TORTEVIO.R
{
    public class RuntimeInfo
    {
        public K.R RKind;
    }
}
