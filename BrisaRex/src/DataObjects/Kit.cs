using System.Collections.Generic;

namespace BrisaRex.DataObjects
{
    /// <summary>
    /// Object to hold a collection of kit components that can be built by the mobile system
    /// </summary>
    public class Kit
    {
        #region Constructor

        /// <summary>
        /// The name starts empty and the component list starts empty, so a new kit can be
        /// enumerated and displayed without null checks.
        /// </summary>
        public Kit()
        {
            KitName = "";
            Components = new List<KitComponent>();
        }

        #endregion
        #region Properties
        /// <summary>
        /// Value that represents the kit's internal id
        /// </summary>
        public int InternalID { get; set; }

        /// <summary>
        /// Value that represents the kit's name
        /// </summary>
        public string KitName { get; set; }

        /// <summary>
        /// Value that represents the amount of kits that can be built
        /// </summary>
        public double KitQuantity { get; set; }

        /// <summary>
        /// List of components needed to build the kit
        /// </summary>
        public List<KitComponent> Components { get; set; }
        #endregion        
    }
}
