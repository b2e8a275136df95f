/*
 * Contract that builds app information as JSON and accepts a dictionary of app-info values.
 */
using System.Collections.Generic;

namespace GARVEVEX.Foundation.Core.Interfaces
{
    public interface IAppInfoUtil
    {
        string BuildJsonAppInfo();
        void AddAppInfo(Dictionary<string, object> appInfoDict);
    }
}
