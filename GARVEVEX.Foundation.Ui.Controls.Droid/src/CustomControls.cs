/*
 * Provides a static, parameterless Init method whose empty body performs no work when called.
 */
namespace GARVEVEX.Foundation.Ui.Controls.Droid
{
    public static class CustomControls
    {
        public static void Init()
        {

        }
    }
}
