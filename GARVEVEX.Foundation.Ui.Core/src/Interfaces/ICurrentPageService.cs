/*
 * Receives page appear and disappear notifications and exposes recent page activity as a list of
 * text entries.
 */
using System.Collections.Generic;
using GARVEVEX.Foundation.Core.Interfaces;
using Xamarin.Forms;

namespace GARVEVEX.Foundation.Ui.Core.Interfaces
{
    public interface ICurrentPageService
    {
        void IsAppearing(Xamarin.Forms.Page page);

        void IsDisappearing(Xamarin.Forms.Page page);

        List<string> GetActivityLog();
    }
}
