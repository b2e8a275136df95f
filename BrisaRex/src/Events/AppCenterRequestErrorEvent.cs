/*
 * Prism event that carries an AppCenterErrorData payload to its subscribers.
 */
using Prism.Events;

namespace BrisaRex.Events
{
    public class AppCenterRequestErrorEvent : PubSubEvent<AppCenterErrorData>
    {
    }
}
