/*
 * Declares an interface whose single event reports collection changes through
 * NotifyCollectionChangedEventHandler.
 */
namespace PlatformSupport.Collections.Specialized
{
    public interface INotifyCollectionChanged {
        event NotifyCollectionChangedEventHandler CollectionChanged;
    }
}
