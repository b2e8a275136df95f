/*
 * A StringWriter that reports UTF-8 instead of UTF-16 as its Encoding.
 */
using System.IO;
using System.Text;

namespace GARVEVEX.Foundation.Core.Utils
{
    public class Utf8StringWriter : StringWriter
    {
        public override Encoding Encoding
        {
            get { return Encoding.UTF8; }
        }
    }
}
