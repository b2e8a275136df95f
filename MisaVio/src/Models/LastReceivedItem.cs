/*
 * Pairs an item name with the receive operation recorded for it.
 */
namespace MisaVio.Models
{
    public class LastReceivedItem
    {
        public string ItemName { get; set; }

        public ReceiveOperationModel ReceiveOperation { get; set; }

    }
}
