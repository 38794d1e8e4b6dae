// Stands in for PlatformSupport.Collections.Specialized.NotifyCollectionChangedEventArgs (part of a
// third-party plugin whose code is not here; src/PlatformSupport holds its delegate, enum and interface).
// Only named by that delegate; nothing in the game raises or reads collection changes.
namespace PlatformSupport.Collections.Specialized
{
    public class NotifyCollectionChangedEventArgs : System.EventArgs
    {
    }
}
