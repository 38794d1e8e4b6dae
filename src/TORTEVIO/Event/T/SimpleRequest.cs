/*
 * Event payload created with Header.UI_SimpleRequest, carrying an integer request code and the
 * IUIGroup it targets.
 */
using TORTEVIO.Event.K;
using TORTEVIO.UI.Group;
using TORTEVIO.UI.K;
using TORTEVIO.UnityShare;

namespace TORTEVIO.Event.T
{
    public sealed partial class UI
    {
        public sealed class SimpleRequest : TORTEVIO.UnityShare.IEvent<SimpleRequest>
        {
            public SimpleRequest() : base(Header.UI_SimpleRequest) { }

            public int Request;
            public IUIGroup UIGroup;
        }
    }
}
