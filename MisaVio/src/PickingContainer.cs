namespace MisaVio {  
    public class PickingContainer
    {
        /// <summary>
        /// PackedItems is created here because its setter is private; ChildContainers is not
        /// created and stays null until a caller assigns it.
        /// </summary>
        public PickingContainer() {
            PackedItems = new System.Collections.Generic.Dictionary<string, double>();
        }

        /// <summary>
        /// Prefixes the parent's name when one is set: parent "Rack", Name "Bin", ID 3 gives "Rack
        /// Bin 3".
        /// </summary>
        public override string ToString()
        {
            if (ParentContainer != null)
            {
                return $"{ParentContainer} {Name} {ID}";
            }
            else
            {
                return $"{Name} {ID}";
            }
        }

        public int ID { get; set; }

        public int Type { get; set; }

        public string Name { get; set; }

        public string ParentContainer { get; set; }

        public System.Collections.Generic.List<PickingContainer> ChildContainers { get; set; }

        /// <summary>
        /// Callers can change entries but cannot replace the dictionary.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, double> PackedItems { get; private set; }
    }
}
