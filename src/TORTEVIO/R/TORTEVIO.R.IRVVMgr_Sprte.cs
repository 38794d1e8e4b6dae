/*
 * Generic abstract subclass adding a TSpriteRes parameter, with no members of its own.
 */
using UnityEngine;

namespace TORTEVIO.R
{
    public abstract class IRVVMgr<TSpriteRes> : IRVVMgr
    {
    }
}
