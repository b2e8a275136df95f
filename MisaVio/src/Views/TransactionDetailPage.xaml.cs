/*
 * Shows extra caption and value label pairs on the transaction detail grid for the custom fields
 * that the company configuration assigns to the "Transaction Detail" page. Prism passes navigation
 * parameters to Initialize, which looks up each matching control's field definition, finds the
 * transaction's value for that field and appends one grid row per match. Each added value label is
 * also recorded against its control configuration.
 */
using Prism.Common;
using Prism.Navigation;
using MisaVio.Services;
using Xamarin.Forms;
using System.Collections.Generic;
using BrisaRex.DataObjects;
using INavigationParameters = Prism.Navigation.INavigationParameters;
using ControlType = BrisaRex.ConfigurationObjects.ControlType;
using System.Linq;

namespace MisaVio.Views
{
    public partial class TransactionDetailPage : ContentPage, IInitialize
    {
        /// <summary>
        /// Keyed by the Id of each value label that Initialize adds, with the control configuration
        /// that produced that label as the value.
        /// </summary>
        private readonly Dictionary<System.Guid, BrisaRex.ConfigurationObjects.CustomControl> customControls;
        private readonly IConfigurationService configurationService;

        public TransactionDetailPage(IConfigurationService configurationService)
        {
            InitializeComponent();
            customControls = new Dictionary<System.Guid, BrisaRex.ConfigurationObjects.CustomControl>();
            this.configurationService = configurationService;
        }

        public void Initialize(INavigationParameters parameters)
        {
            // Nothing is added unless the parameters carry the transaction's custom field values
            // and at least one custom control is configured.
            if (parameters.TryGetValue("TransactionCustomFields", out IEnumerable<CustomFieldData> customFields)
                && configurationService.CompanyConfiguration.LookupConfiguration.CustomControls.Count > 0)
            {
                // Counting the existing row definitions puts new pairs below the rows declared in
                // XAML, so with 4 declared rows the first pair lands in row 4 and the next in row
                // 5.
                int rowIndex = TransactionDetailsGrid.RowDefinitions.Count;
                foreach (BrisaRex.ConfigurationObjects.CustomControl control in configurationService.CompanyConfiguration.LookupConfiguration.CustomControls)
                {
                    if (control.Page.Equals("Transaction Detail"))
                    {
                        // The control links to its field definition by ID, and that definition's
                        // FieldID then selects the transaction value; if either lookup fails, the
                        // control is skipped and uses no row.
                        BrisaRex.ConfigurationObjects.CustomField customField = configurationService.CompanyConfiguration.SalesSystemConfiguration.CustomFields.FirstOrDefault(x => x.ID == control.CustomFieldID);
                        if (customField != null)
                        {
                            CustomFieldData customValue = customFields.FirstOrDefault(x => x.FieldID.Equals(customField.FieldID));
                            // Only controls of type Label are rendered.
                            if (customValue != null && control.ControlType == ControlType.Label)
                            {
                                Label label = new Label();
                                Label valueLabel = new Label();
                                label.HorizontalTextAlignment = TextAlignment.End;
                                // With UseFieldNameAsLabel set, the caption is the field's own
                                // name from the transaction's value.
                                if (!control.UseFieldNameAsLabel)
                                {
                                    label.Text = control.LabelText + ":";
                                }
                                else
                                {
                                    label.Text = customValue.FieldName + ":";
                                }
                                if (customValue != null)
                                {
                                    valueLabel.Text = customValue.FieldValue;
                                }
                                customControls.Add(valueLabel.Id, control);
                                // The right-aligned caption goes in column 0 and the value in
                                // column 1, and rowIndex advances only when a pair is added.
                                TransactionDetailsGrid.Children.Add(label, 0, rowIndex);
                                TransactionDetailsGrid.Children.Add(valueLabel, 1, rowIndex);
                                rowIndex++;
                            }
                        }
                    }
                }
            }
        }
    }
}
