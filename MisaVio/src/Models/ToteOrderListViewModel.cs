/*
 * Adds a tote number to an order list row, inheriting its selection behaviour.
 */
namespace MisaVio.Models
{
    public class ToteOrderListViewModel : OrderListViewModel
    {
        public string ToteNumber { get; set; }
    }
}
