/*
 * Prism pub/sub event carrying one CustomPageLayout payload to subscribers.
 */
using Prism.Events;
using BrisaRex.DataObjects;

namespace MisaVio.Events
{
    public class PassCustomPageLayoutEvent : PubSubEvent<CustomPageLayout>
    {
    }
}
