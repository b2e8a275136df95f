/*
 * Tracks which page is on screen. Each appear event is described, added to a shared rolling log
 * and logged, and the current-page flag moves from the previously remembered tracker to the new
 * page's tracker. The tracker is either the page itself or an object the page exposes. A page with
 * neither leaves no tracker active. Appear and disappear handling both run under one static lock,
 * so these updates are serialised across all instances of the service.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GARVEVEX.Foundation.Core.Collections;
using GARVEVEX.Foundation.Core.Interfaces;
using GARVEVEX.Foundation.Core.UnityExt;
using GARVEVEX.Foundation.Core.Utils;
using GARVEVEX.Foundation.Ui.Core.Interfaces;
using Xamarin.Forms;

namespace GARVEVEX.Foundation.Ui.Core.Services
{
    public class CurrentPageService : ICurrentPageService
    {
        private ILoggerService Logger { get { return Resolver.Resolve<ILoggerService>(); } }

        static object pageUpdateLock = new object();
        private ICurrentPageTracker pageTracker { get; set; }

        /// <summary>
        /// Static, so every instance writes to and reads from the same activity history.
        /// </summary>
        private static RollingLog RollingLog { get; set; } = new RollingLog();

        public void IsAppearing(Page page)
        {
            lock (pageUpdateLock)
            {
                var info = GetPageInfo(page);
                RollingLog.Add(info);

                LogInfo("show: " + info);

                // The old tracker is switched off before the new one is chosen. If the same page
                // appears again, its tracker is simply switched back on below.
                DisablePageTracker(pageTracker);

                // a page can either have a view model directly
                if (page is ICurrentPageTracker pageTrackerPage)
                {
                    this.pageTracker = pageTrackerPage;
                }
                else if (page is ICurrentPageTrackerOwner pageTrackerOwner)
                {
                    // or expose a pointer to it
                    this.pageTracker = pageTrackerOwner.CurrentPageTracker;
                }
                else
                {
                    // With no tracker, nothing is enabled, and the next appear has nothing to
                    // switch off.
                    this.pageTracker = null;
                }

                EnableViewModel(this.pageTracker);
            }
        }

        /// <summary>
        /// Hook for subclasses to add extra name/value pairs to the page description; the base
        /// version adds nothing.
        /// </summary>
        protected virtual void AddLogInfo(LogInfoList logInfoList)
        {
        }

        private string GetPageInfo(Page page)
        {
            try
            {
                var logInfoList = new LogInfoList();

                logInfoList.AddInfo("Title", page.Title);

                AddLogInfo(logInfoList);

                // The bracketed suffix is added only when the list holds entries; otherwise the
                // result is just the type name.
                var info = logInfoList.Any() ? $" [{logInfoList}]" : "";

                return $"{page.GetType().Name}{info}";
            }
            catch(Exception e)
            {
                // A failure while building the description, such as a throwing subclass hook,
                // falls back to the bare type name so appear handling can continue.
                Logger?.Error(e, "PageService -- exception getting info");
                return page.GetType().Name;
            }
        }

        public void IsDisappearing(Page page)
        {
            lock(pageUpdateLock)
            {
                // Disappearing only logs; tracker state changes only on the next appear.
                LogInfo("hide: " + GetPageInfo(page));
            }
        }

        public List<string> GetActivityLog()
        {
            // Reads the static log, so any instance returns the same history.
            return RollingLog.Entries;
        }

        /// <summary>
        /// Accepts null, and logs and writes only when the flag actually changes, so repeated calls
        /// add no log lines.
        /// </summary>
        public void DisablePageTracker(ICurrentPageTracker target)
        {
            if (target != null)
            {
                if(target.IsCurrentPage)
                {
                    LogInfo("off:  " + target.GetType().Name);
                    target.IsCurrentPage = false;
                }
            }
        }

        public void EnableViewModel(ICurrentPageTracker target)
        {
            if (target != null)
            {
                if (!target.IsCurrentPage)
                {
                    LogInfo("on:   " + target.GetType().Name);
                    target.IsCurrentPage = true;
                }
            }
        }

        void LogInfo(string info)
        {
            Logger?.Information("PageService -- " + info);
        }
    }
}
