using System;

namespace TORTEVIO.VVAttribute.T
{
    /// <summary>
    /// Marks a group's CallToMgr class, the static senders that queue calls for the UI manager.
    /// GroupKeysLength is the End value of the group's GroupKeys.
    /// </summary>
    public class UIGroupCallToMgr : System.Attribute
    {
        public int GroupKeysLength;

        public UIGroupCallToMgr(int groupKeysLength)
        {
            this.GroupKeysLength = groupKeysLength;
        }
    }

    /// <summary>
    /// Marks one sender of a CallToMgr class. Key is the call kind its header carries, the
    /// number of the matching FromGroupInner.Kind member.
    /// </summary>
    public class UIGroupCallToMgrExternKeys : System.Attribute
    {
        public int Key;

        public UIGroupCallToMgrExternKeys(int key)
        {
            this.Key = key;
        }
    }

    /// <summary>
    /// Marks a group's CallToMgrInner class, which names the calls of that group.
    /// GroupKeysLength is the End value of the group's GroupKeys.
    /// </summary>
    public class UIGroupCallToMgrInner : System.Attribute
    {
        public int GroupKeysLength;

        public UIGroupCallToMgrInner(int groupKeysLength)
        {
            this.GroupKeysLength = groupKeysLength;
        }
    }

    /// <summary>
    /// Marks one call of a CallToMgrInner class with the call kind its header carries.
    /// </summary>
    public class UIGroupCallToMgrInnerExternKeys : System.Attribute
    {
        public int Key;

        public UIGroupCallToMgrInnerExternKeys(int key)
        {
            this.Key = key;
        }
    }
}
