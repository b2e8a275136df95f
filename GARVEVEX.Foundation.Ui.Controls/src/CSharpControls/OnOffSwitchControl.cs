/*
 * Adds two bindable string properties, TextOn and TextOff, to a Switch, both created through
 * BindablePropertyUtil in two-way mode; this class only stores them and does not read them itself.
 */
using GARVEVEX.Foundation.Ui.Controls.Utilities;
using Xamarin.Forms;

namespace GARVEVEX.Foundation.Ui.Controls.CSharpControls
{
    public class OnOffSwitchControl : Switch
    {
        public static BindableProperty TextOnProperty = BindablePropertyUtil.Create<string>("TextOn", typeof (OnOffSwitchControl), BindingMode.TwoWay);
        public static BindableProperty TextOffProperty = BindablePropertyUtil.Create<string>("TextOff", typeof(OnOffSwitchControl), BindingMode.TwoWay);

        public string TextOn
        {
            set { SetValue(TextOnProperty, value); }
            get { return (string) GetValue(TextOnProperty); } // Keyword cast
        }

        public string TextOff
        {
            set { SetValue(TextOffProperty, value); }
            get { return (string) GetValue(TextOffProperty); } //Keyword cast
        }
    }
}
