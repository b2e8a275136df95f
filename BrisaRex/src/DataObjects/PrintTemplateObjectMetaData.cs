/*
 * Names a print template object and says whether every instance of it is printed.
 */
namespace BrisaRex.DataObjects
{
    public class PrintTemplateObjectMetaData
    {
        public string ObjectName { get; set; }

        public bool PrintAll { get; set; }
    }
}
