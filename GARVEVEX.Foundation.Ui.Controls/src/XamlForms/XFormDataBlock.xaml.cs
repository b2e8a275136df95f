/*
 * Groups form fields in a block and passes LabelColor and FieldColor down to them. The first
 * LayoutContent value becomes Content. Each later value is appended to it when it is a
 * StackLayout; that also records it as mainLayout and reapplies both colours to its direct
 * children. Changing either colour property goes through the same Initialize methods, which do
 * nothing until mainLayout has been recorded by an append.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using GARVEVEX.Foundation.Ui.Controls.Utilities;
using GARVEVEX.Foundation.Ui.Controls.XamlForms.Interfaces;

namespace GARVEVEX.Foundation.Ui.Controls.XamlForms
{
    [ContentProperty("LayoutContent")]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class XFormDataBlock : ContentView
    {
        /// <summary>
        /// The colour reaches only those children that are direct children and implement
        /// XFormLabelOwner. A child added after this value is set receives it when it is added.
        /// </summary>
        public static readonly BindableProperty LabelColorProperty = BindablePropertyUtil.Create<Color>("LabelColor", typeof(XFormEntryField), BindingMode.TwoWay, null
        , new BindableProperty.BindingPropertyChangedDelegate(LabelColorPropChanged), null, null, null, default(Color));


        private static void LabelColorPropChanged(BindableObject bindable, object oldValue, object newValue)
        {
            ((XFormDataBlock)bindable).InitializeLabelColor((Color)newValue);
        }


        public Color LabelColor
        {
            get { return (Color)GetValue(LabelColorProperty); }
            set { SetValue(LabelColorProperty, value); }
        }

        private StackLayout mainLayout;

        public XFormDataBlock()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Works like LabelColorProperty but reaches direct children that implement
        /// XFormFieldOwner.
        /// </summary>
        public static readonly BindableProperty FieldColorProperty = BindablePropertyUtil.Create<Color>("FieldColor", typeof(XFormEntryField), BindingMode.TwoWay, null
        , new BindableProperty.BindingPropertyChangedDelegate(FieldColorPropChanged), null, null, null, default(Color));


        private static void FieldColorPropChanged(BindableObject bindable, object oldValue, object newValue)
        {
            ((XFormDataBlock)bindable).InitializeFieldColor((Color)newValue);
        }

        public Color FieldColor
        {
            get { return (Color)GetValue(FieldColorProperty); }
            set { SetValue(FieldColorProperty, value); }
        }


        public View LayoutContent
        {
            get { return Content; }
            set
            {
                if (Content == null)
                {
                    Content = value;
                }
                else
                {
                    // mainLayout is captured here rather than at the first assignment, so it stays
                    // null while the block holds only one view.
                    this.mainLayout = Content as StackLayout;
                    if (this.mainLayout != null)
                    {
                        this.mainLayout.Children.Add(value);
                        // Reapplying the current values after each append gives the new child the
                        // colours, even if they were set before mainLayout existed.
                        InitializeLabelColor(LabelColor);
                        InitializeFieldColor(FieldColor);
                    }
                }
            }
        }

        private void InitializeLabelColor(Color color)
        {
            if (this.mainLayout != null)
            {
                foreach (var children in this.mainLayout.Children)
                {
                    if (children is XFormLabelOwner labelOwner && OkToUpdate(labelOwner?.LabelColor, color))
                    {
                        labelOwner.LabelColor = color;
                    }
                }
            }
        }

        private void InitializeFieldColor(Color color)
        {
            if (this.mainLayout != null)
            {
                foreach (var children in this.mainLayout.Children)
                {
                    if (children is XFormFieldOwner labelOwner && OkToUpdate(labelOwner?.FieldColor, color))
                    {
                        labelOwner.FieldColor = color;
                    }
                }
            }
        }

        /// <summary>
        /// Returns true only when the child still has Color.Default and the new colour differs, so
        /// a child with its own colour keeps it. Once a child has received the block's colour it no
        /// longer counts as default, so later changes to the block property skip it.
        /// </summary>
        private bool OkToUpdate(Color? target, Color color)
        {
            return target.HasValue && target.Value == Color.Default && target.Value != color;
        }

    }
}
