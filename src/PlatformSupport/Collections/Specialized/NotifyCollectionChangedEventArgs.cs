/*
 * Declares only the handler delegate, which takes the sender and a
 * NotifyCollectionChangedEventArgs instance.
 */
namespace PlatformSupport.Collections.Specialized
{
    public delegate void NotifyCollectionChangedEventHandler(object sender, NotifyCollectionChangedEventArgs e);
}
