/*
 * Prism event carrying a screen index and a focus flag as a tuple.
 */
using Prism.Events;

namespace MisaVio.Events
{
    public class RequestControlFocusEvent : PubSubEvent<(int screenIndex, bool focus)>
    {
    }
}
