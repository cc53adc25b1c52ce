/*
 * Marker interface with no members; Program keeps its events in an array of this type.
 */
namespace Analytics.Events
{
    public interface IEvent
    {
    }
}
