/*
 * Builds a JSON diagnostic description from the page activity log plus whatever a subclass adds in
 * AddAppInfo. Any exception yields a plain message string instead of JSON.
 */
using System;
using System.Collections.Generic;
using GARVEVEX.Foundation.Core.Interfaces;
using GARVEVEX.Foundation.Core.UnityExt;
using GARVEVEX.Foundation.Ui.Core.Interfaces;
using Newtonsoft.Json;

namespace GARVEVEX.Foundation.Ui.Core.Utils
{
    public class UiAppInfoUtil : IAppInfoUtil
    {
        public virtual string BuildJsonAppInfo()
        {
            try
            {
                var appInfoDict = new Dictionary<string, object>();

                // The activity log goes in first, so a subclass that adds the key "ActivityLog"
                // with Add triggers an exception, and the error text is returned.
                AddActivityLog(appInfoDict);
                AddAppInfo(appInfoDict);

                return JsonConvert.SerializeObject(appInfoDict);
            }
            catch(Exception e)
            {
                return "Exception building description: " + e.Message;
            }
        }

        // override to add app specific data to the dictionary
        public virtual void AddAppInfo(Dictionary<string, object> appInfoDict)
        {
        }

        private void AddActivityLog(Dictionary<string, object> infoDict)
        {
            var currentPage = Resolver.Resolve<ICurrentPageService>();
            // When resolution yields null, the key is simply omitted.
            if (currentPage != null)
            {
                var log = currentPage.GetActivityLog();
                infoDict.Add("ActivityLog", log);
            }
        }
    }
}
