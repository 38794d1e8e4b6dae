/*
 * Names the five kinds of change a collection-changed notification can report.
 */
namespace PlatformSupport.Collections.Specialized
{
  public enum NotifyCollectionChangedAction
  {
    Add,
    Remove,
    Replace,
    Move,
    Reset,
  }
}
