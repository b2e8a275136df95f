/*
 * Holds one component line of an assembly for display; QuantityText puts a label before the
 * quantity, so 2.5 gives "Quantity: 2.5".
 */
namespace MisaVio.Models
{
    public class AssemblyComponentModel
    {
        public string ItemName { get; set; }
        public string ItemDescription { get; set; }
        public double Quantity { get; set; }
        public string QuantityText
        {
            get
            {
                return "Quantity: " + Quantity.ToString();
            }
        }
    }
}
