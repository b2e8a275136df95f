/*
 * Holds an error message and its related data from a failed request.
 */
namespace BrisaRex.DataObjects
{
    public class RequestErrorData
    {
        public string ErrorMessage { get; set; }

        public string ErrorData { get; set; }
    }
}
