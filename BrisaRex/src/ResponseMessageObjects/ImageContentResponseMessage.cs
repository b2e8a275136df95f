/*
 * Carries image content as a single string in the reply.
 */
namespace BrisaRex.ResponseMessageObjects
{
    public class ImageContentResponseMessage : ResponseMessage
    {
        public string ImageContent { get; set; }
    }
}
