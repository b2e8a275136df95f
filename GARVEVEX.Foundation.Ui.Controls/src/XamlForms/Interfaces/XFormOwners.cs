using Xamarin.Forms;

namespace GARVEVEX.Foundation.Ui.Controls.XamlForms.Interfaces
{
    //Used to help set the color scheme across all the form fields.  With this, the form fields will be able to manage their look.
    interface XFormFieldOwner
    {
        /// <summary>
        /// Lets a shared color scheme be pushed to every form field through one property.
        /// </summary>
        Color FieldColor { get; set; }
    }
    interface XFormLabelOwner
    {
        Color LabelColor { get; set; }
    }
}
