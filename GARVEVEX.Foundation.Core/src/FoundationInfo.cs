/*
 * Exposes the build timestamp of the assembly that holds this class, read through BuildInfoUtil on
 * each access.
 */
using GARVEVEX.Foundation.Core.Utils;
using System.Reflection;

namespace GARVEVEX.Foundation.Core
{
    public class FoundationInfo
    {
        public static string BuildTimeStamp
        {
            get
            {
                return BuildInfoUtil.GetBuildTimeStamp(Assembly.GetExecutingAssembly());
            }
        }
    }
}
