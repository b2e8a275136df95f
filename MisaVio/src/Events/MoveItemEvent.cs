/*
 * Assembly-internal Prism event whose payload is an ItemLocationListViewModel instance.
 */
using Prism.Events;
using MisaVio.Models;

namespace MisaVio.Events
{
    class MoveItemEvent : PubSubEvent<ItemLocationListViewModel>
    {
    }
}
