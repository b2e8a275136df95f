/*
 * Pairs an inventory number's name, which starts empty, with the quantity to put away under it.
 */
namespace BrisaRex.DataObjects
{
    public partial class PutAwayInventoryNumber
    {
        public PutAwayInventoryNumber()
        {
            this.Name = "";
        }

        public string Name { get; set; }

        public double PutAwayQuantity { get; set; }
    }
}
