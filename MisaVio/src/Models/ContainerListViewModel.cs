/*
 * A container row whose label is indented by its nesting level.
 */
namespace MisaVio.Models
{
    public class ContainerListViewModel
    {
        public string ContainerInfo
        {
            get
            {
                // Four spaces per level below the top, so level 1 has no indent and level 3 has
                // eight; a level below 1 gives a negative count, which the string constructor
                // rejects with an exception.
                return new string(' ', (this.ContainerLevel -1 ) * 4) + this.ContainerName + " " + ContainerID.ToString();
            }
        }

        public string NumberOfItemsPacked { get; set; }
        public string ContainerName { get; set; }
        public int ContainerID { get; set; }
        public int ContainerLevel { get; set; }
    }
}
