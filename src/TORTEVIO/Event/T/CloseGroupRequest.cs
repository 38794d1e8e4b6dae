/*
 * Event payload created with Header.UI_CloseGroupRequest; it names the group to close either as an
 * IUIGroup instance or as a Group value.
 */
using TORTEVIO.Event.K;
using TORTEVIO.UI.Group;
using TORTEVIO.UI.K;
using TORTEVIO.UnityShare;

namespace TORTEVIO.Event.T
{
    public sealed partial class UI
    {
        public sealed class CloseGroupRequest : TORTEVIO.UnityShare.IEvent<CloseGroupRequest>
        {
            public CloseGroupRequest() : base(Header.UI_CloseGroupRequest) { }

            public IUIGroup UIGroup;
            public Group GroupType;
        }
    }
}
