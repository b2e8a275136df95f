/*
 * Reads a build timestamp from an embedded text resource named after the assembly's simple name,
 * for example MyLib.BuildTimeStamp.txt, and appends Z to mark it as UTC; any failure returns ???.
 */
using System;
using System.Reflection;

namespace GARVEVEX.Foundation.Core.Utils
{
    public class BuildInfoUtil
    {
        public static string GetBuildTimeStamp(Assembly asm)
        {
            try
            {
                var resName = $"{asm.FullName.Split(',')[0]}.BuildTimeStamp.txt";
                var stamp = ResourceLoader.GetEmbeddedResourceString(resName, asm);
                return stamp.Replace(@"\r", "").Replace(@"\n", "").Trim() + "Z"; // force zulu
            }
            catch { }
            return "???";
        }
    }
}
