namespace GARVEVEX.Foundation.Core.Xml
{
    // Optional callback if an obect want to participate in its own validation
    public interface IXmlValidator
    {
        /// <summary>
        /// Called after XML deserialization completes, so the object can check or fix its own
        /// fields.
        /// </summary>
        void OnXmlDeserialized();
    }
}
