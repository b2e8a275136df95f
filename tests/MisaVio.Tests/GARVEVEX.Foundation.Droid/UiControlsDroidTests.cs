/*
 * Drives two Android UI helpers without a user. The number picker renderer's dialog is captured
 * through the static Dialog.Shown event and confirmed in code, and a view is animated in from the
 * top and back out.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Widget;
using GARVEVEX.Foundation.Ui.Controls.Droid.Helpers;
using GARVEVEX.Foundation.Ui.Controls.Droid.Renderers;
using MisaVio.Tests.GARVEVEXFoundation;
using Xunit;
using NumberPicker = GARVEVEX.Foundation.Ui.Controls.CSharpControls.NumberPicker;

namespace MisaVio.Tests.GARVEVEXFoundationDroid
{
    [Collection("FoundationCore")]
    public class UiControlsDroidTests
    {
        [Fact]
        public void NumberPickerDialogPutsTheWheelValueIntoTheControl()
        {
            FormsHost.Init();
            var picker = new NumberPicker();
            picker.Add(new List<int> { 1, 2, 3 });
            var renderer = new NumberPickerRenderer(Application.Context);
            renderer.SetElement(picker);
            AlertDialog dialog = null;
            EventHandler<Dialog> shown = (s, d) => dialog = (AlertDialog)d;
            // Removed in finally so the static handler does not outlive the test, even if the
            // click throws.
            Dialog.Shown += shown;
            try { renderer.Control.PerformClick(); } finally { Dialog.Shown -= shown; }

            var wheel = (global::Android.Widget.NumberPicker)((LinearLayout)dialog.ContentView).GetChildAt(0);
            // The wheel works in indexes: 2 picks the third item of 1, 2, 3, so the control should
            // end up holding 3.
            wheel.Value = 2;
            dialog.GetButton((int)DialogButtonType.Positive).PerformClick();

            Assert.Equal(3, picker.SelectedValue);
            Assert.Equal("3", renderer.Control.Text);
            Assert.False(dialog.IsShowing);
        }

        [Fact]
        public void AnimatingAViewFromTheTopAndBackPutsItWhereItWas()
        {
            var view = new TextView(Application.Context);
            AnimationUtils.AnimateViewFromTop(view, true, null);
            // Hiding right after showing must bring TranslationY back to 0.
            AnimationUtils.AnimateViewFromTop(view, false, null);

            Assert.Equal(0, view.TranslationY);
        }
    }
}
