/*
 * Declares a static class whose parameterless Init method does nothing when called.
 */
namespace GARVEVEX.Foundation.Ui.Controls.Scanning.Droid
{
    public static class CustomControls
    {
        public static void Init()
        {
        }
    }
}
