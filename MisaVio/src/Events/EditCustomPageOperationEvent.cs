/*
 * Assembly-internal Prism event whose payload is a CustomPageOperationModel instance.
 */
using Prism.Events;
using MisaVio.Models;

namespace MisaVio.Events
{
    class EditCustomPageOperationEvent : PubSubEvent<CustomPageOperationModel>
    {
    }
}
