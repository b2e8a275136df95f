using System.IO;
using System.Linq;
using System.Reflection;

namespace GARVEVEX.Foundation.Core.Utils
{
    public static class ResourceLoader
    {
        /// <summary>
        /// Reads an embedded resource as text. The name may be given without its namespace
        /// prefix; the first resource whose name ends with it is read.
        /// </summary>
        public static string GetEmbeddedResourceString(string resourceName, Assembly assembly)
        {
            var name = assembly.GetManifestResourceNames().First(n => n.EndsWith(resourceName));
            using (var reader = new StreamReader(assembly.GetManifestResourceStream(name)))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
