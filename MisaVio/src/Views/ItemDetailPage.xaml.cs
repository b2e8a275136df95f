/*
 * Shows an inventory item's details and uses the navigation parameters plus the company and user
 * configuration to decide which cell templates the two inventory lists use, whether tapping a row
 * publishes a move or status-change event, which toolbar items appear and which custom fields get
 * extra label rows. Initialize does this setup once per navigation: it sets the two operation
 * flags and attaches the selection handlers that read them. The custom value labels it creates are
 * stored in a map keyed by label Id. OnPassCustomControlDataEvent later uses that map to rewrite
 * the labels' text when the event aggregator delivers new custom field data. The page subscribes
 * to that event when it appears and unsubscribes when it disappears, unless its view model reports
 * that a dialog is shown.
 */
using MisaVio.Events;
using MisaVio.Models;
using MisaVio.Services;
using MisaVio.ViewModels;
using BrisaRex.ConfigurationObjects;
using BrisaRex.DataObjects;
using Prism.Events;
using Prism.Navigation;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace MisaVio.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ItemDetailPage : ContentPage, IInitialize
    {
        /// <summary>
        /// Set only by Initialize, in the branches that use move cells, and read by both selection
        /// handlers to decide whether a tapped row publishes MoveItemEvent.
        /// </summary>
        bool moveOperation = false;
        /// <summary>
        /// Set only when the user can change status, the item is not binned, a working location
        /// exists and exactly one location is available. It makes a tapped row publish
        /// ChangeInventoryStatusEvent.
        /// </summary>
        bool statusChangeOperation = false;
        /// <summary>
        /// Maps the Id of each custom value label added to ItemDetailsGrid to the configured
        /// control it shows. Only Label-type controls are recorded, so only those are refreshed by
        /// OnPassCustomControlDataEvent.
        /// </summary>
        readonly Dictionary<Guid, CustomControl> customControls;
        readonly IConfigurationService configurationService;
        readonly IEventAggregator eventAggregator;

        /// <summary>
        /// Both services come from the container. The map is created here so that Initialize can
        /// fill it before the page appears.
        /// </summary>
        public ItemDetailPage(IConfigurationService configurationService, IEventAggregator eventAggregator)
        {
            InitializeComponent();

            customControls = new Dictionary<Guid, CustomControl>();
            this.configurationService = configurationService;
            this.eventAggregator = eventAggregator;
        }

        /// <summary>
        /// Contains is checked first so that appearing again, for example after a dialog closes and
        /// the subscription was kept, does not register the handler twice.
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();

            if (!eventAggregator.GetEvent<PassCustomControlDataEvent>().Contains((OnPassCustomControlDataEvent)))
            {
                eventAggregator.GetEvent<PassCustomControlDataEvent>().Subscribe(OnPassCustomControlDataEvent);
            }
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            // While the view model reports a dialog is shown, the subscription is kept so custom
            // field data published during the dialog still updates the labels. Otherwise the page
            // stops listening until it appears again.
            if (BindingContext != null && !(BindingContext as ViewModelBase).DialogShown)
            {
                eventAggregator.GetEvent<PassCustomControlDataEvent>().Unsubscribe(OnPassCustomControlDataEvent);
            }
        }

        /// <summary>
        /// Returning true marks the hardware back press as handled, so the platform does not pop
        /// the page itself; leaving the page is up to the view model's BackCommand.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            (BindingContext as ViewModelBase).BackCommand.Execute();
            return true;
        }

        /// <summary>
        /// Attached only in the Initialize branches that set one of the operation flags. The
        /// selected row is published on the aggregator for whichever operation the flag allows.
        /// </summary>
        private void InventoryDataListView_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            // ItemSelected also fires when the selection is cleared; this check stops a null row
            // from being published in that case.
            if (InventoryDataListView.SelectedItem != null)
            {
                if (moveOperation)
                {
                    eventAggregator.GetEvent<MoveItemEvent>().Publish(InventoryDataListView.SelectedItem as ItemLocationListViewModel);
                }

                if (statusChangeOperation)
                {
                    eventAggregator.GetEvent<ChangeInventoryStatusEvent>().Publish(InventoryDataListView.SelectedItem as ItemLocationListViewModel);
                }
            }
        }

        /// <summary>
        /// Does the same as the main list's handler for the summary list, so either list can start
        /// a move or status change.
        /// </summary>
        private void SummaryInventoryDataListView_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            if (SummaryInventoryDataListView.SelectedItem != null)
            {
                if (moveOperation)
                {
                    eventAggregator.GetEvent<MoveItemEvent>().Publish(SummaryInventoryDataListView.SelectedItem as ItemLocationListViewModel);
                }

                if (statusChangeOperation)
                {
                    eventAggregator.GetEvent<ChangeInventoryStatusEvent>().Publish(SummaryInventoryDataListView.SelectedItem as ItemLocationListViewModel);
                }
            }
        }

        /// <summary>
        /// Callback for the "Print" toolbar item, which Initialize adds only when at least one
        /// label is configured.
        /// </summary>
        private void InvokePrintCommand()
        {
            (BindingContext as ItemDetailPageViewModel).PrintCommand.Execute();
        }

        /// <summary>
        /// Callback for the "Set Preferred Bin" toolbar item, which Initialize adds only for binned
        /// items when preferred bin changes are allowed.
        /// </summary>
        private void InvokeSetPreferredBin()
        {
            (BindingContext as ItemDetailPageViewModel).SetPreferredBinCommand.Execute();
        }

        /// <summary>
        /// Called through the aggregator with newly delivered custom field values. Each recorded
        /// control is matched to its configured field by ID, and that field is matched to an entry
        /// in the incoming data by FieldID. Controls with no matching entry keep their current
        /// text.
        /// </summary>
        private void OnPassCustomControlDataEvent(IEnumerable<CustomFieldData> fieldData)
        {
            foreach (var pair in customControls)
            {
                CustomField customField = configurationService.CompanyConfiguration.SalesSystemConfiguration.CustomFields.FirstOrDefault(x => x.ID == pair.Value.CustomFieldID);
                CustomFieldData data = fieldData.FirstOrDefault(x => x.FieldID.Equals(customField.FieldID));

                if (data != null)
                {
                    // The map key is the value label's Id, so this finds the exact label that
                    // Initialize placed in ItemDetailsGrid for this control.
                    Label label = ItemDetailsGrid.Children.FirstOrDefault(x => x.Id == pair.Key) as Label;

                    if (label != null)
                    {
                        label.Text = data.FieldValue;
                    }

                    // The summary attribute's value label is the last child Initialize adds to
                    // ItemSummaryGrid, so the last child is updated here instead of being looked
                    // up by Id.
                    if (configurationService.CompanyConfiguration.LookupConfiguration.ItemSummaryAttributeCustomControlId == pair.Value.ID)
                    {
                        Label valueLabel = ItemSummaryGrid.Children.LastOrDefault() as Label;

                        if (valueLabel != null)
                        {
                            valueLabel.Text = data.FieldValue;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Prism calls this with the navigation parameters. Nothing is configured unless an
        /// InventoryItem is passed as "SelectedItem". When "CanEditItemInventory" is missing, the
        /// templates, flags and handlers are left unchanged, but the print item and custom fields
        /// are still added below.
        /// </summary>
        public void Initialize(INavigationParameters parameters)
        {
            if (parameters.TryGetValue<InventoryItem>("SelectedItem", out InventoryItem item))
            {
                if (parameters.TryGetValue<bool>("CanEditItemInventory", out bool canEditInventory))
                {
                    // The explanatory message under each list is shown only when editing is
                    // allowed. The branches below set its wording to name the operation a tap will
                    // start.
                    EditInventoryMessageLabel.IsVisible = canEditInventory;
                    SummaryEditInventoryMessageLabel.IsVisible = canEditInventory;

                    // With editing off, both lists use read-only cells and no selection handler is
                    // attached.
                    if (!canEditInventory)
                    {
                        InventoryDataListView.ItemTemplate = new DataTemplate(() =>
                        {
                            return new DataTemplates.ItemDetailReadOnlyInventoryCell();
                        });

                        SummaryInventoryDataListView.ItemTemplate = new DataTemplate(() =>
                        {
                            return new DataTemplates.ItemDetailReadOnlyInventoryCell();
                        });

                        // This return also skips the Print toolbar item and the custom field rows
                        // below, so a read-only view shows neither.
                        return;
                    }
                    else
                    {
                        // The preferred bin action applies only to binned items and is added
                        // before the template choice, so it appears however the status options
                        // turn out.
                        if (item.IsBinnedItem && configurationService.CompanyConfiguration.LookupConfiguration.AllowPreferredBinChange)
                        {
                            ToolbarItems.Add(new ToolbarItem("Set Preferred Bin", null, InvokeSetPreferredBin, ToolbarItemOrder.Secondary));
                        }

                        // The branches below choose the cells by three things: whether inventory
                        // status is enabled, whether this user may change status, and whether a
                        // working location exists for a non-binned item with exactly one available
                        // location. For example, status enabled, status change allowed, a working
                        // location, a non-binned item and one location give status-change-only
                        // cells with taps wired. Status disabled and two locations give move cells
                        // with taps wired.
                        if (configurationService.CompanyConfiguration.SalesSystemConfiguration.InventoryStatusEnabled)
                        {
                            if (configurationService.UserConfiguration.CanChangeInventoryStatus)
                            {
                                // For a non-binned item at a set working location, the number of
                                // available locations decides the choice. There is nowhere to move
                                // to when only one location exists.
                                if (Common.ApplicationCommon.WorkingLocation != null && !item.IsBinnedItem)
                                {
                                    // Only a status change is possible with a single location, so
                                    // taps on either list publish ChangeInventoryStatusEvent.
                                    if (configurationService.UserConfiguration.AvailableLocations.Count == 1)
                                    {
                                        statusChangeOperation = true;
                                        EditInventoryMessageLabel.Text = "A status change operation can be executed.";
                                        InventoryDataListView.ItemTemplate = new DataTemplate(() =>
                                        {
                                            return new DataTemplates.ItemDetailInventoryStatusChangeOnlyCell();
                                        });
                                        InventoryDataListView.ItemSelected += InventoryDataListView_ItemSelected;

                                        SummaryEditInventoryMessageLabel.Text = "A status change operation can be executed.";
                                        SummaryInventoryDataListView.ItemTemplate = new DataTemplate(() =>
                                        {
                                            return new DataTemplates.ItemDetailInventoryStatusChangeOnlyCell();
                                        });
                                        SummaryInventoryDataListView.ItemSelected += SummaryInventoryDataListView_ItemSelected;
                                    }
                                    else
                                    {
                                        // With several locations, both a move and a status change
                                        // are possible. The cell receives the event aggregator,
                                        // and no selection handler or flag is set here, so a tap
                                        // on the row itself publishes nothing from this page.
                                        EditInventoryMessageLabel.Text = "A move or status change operation can be executed.";
                                        InventoryDataListView.ItemTemplate = new DataTemplate(() =>
                                        {
                                            return new DataTemplates.ItemDetailInventoryStatusCell(eventAggregator);
                                        });

                                        SummaryEditInventoryMessageLabel.Text = "A move or status change operation can be executed.";
                                        SummaryInventoryDataListView.ItemTemplate = new DataTemplate(() =>
                                        {
                                            return new DataTemplates.ItemDetailInventoryStatusCell(eventAggregator);
                                        });
                                    }
                                }
                                else
                                {
                                    // Binned items, or items with no working location, get the
                                    // same combined move and status cell as the multi-location
                                    // case above.
                                    EditInventoryMessageLabel.Text = "A move or status change operation can be executed.";
                                    InventoryDataListView.ItemTemplate = new DataTemplate(() =>
                                    {
                                        return new DataTemplates.ItemDetailInventoryStatusCell(eventAggregator);
                                    });

                                    SummaryEditInventoryMessageLabel.Text = "A move or status change operation can be executed.";
                                    SummaryInventoryDataListView.ItemTemplate = new DataTemplate(() =>
                                    {
                                        return new DataTemplates.ItemDetailInventoryStatusCell(eventAggregator);
                                    });
                                }
                            }
                            else
                            {
                                // The user may not change status here, so the only possible edit
                                // is a move.
                                if (Common.ApplicationCommon.WorkingLocation != null && !item.IsBinnedItem)
                                {
                                    if (configurationService.UserConfiguration.AvailableLocations.Count == 1)
                                    {
                                        // A single location with no status rights leaves nothing
                                        // to edit, so the cells are read-only. The message label
                                        // stays visible, but its text is not set here.
                                        InventoryDataListView.ItemTemplate = new DataTemplate(() =>
                                        {
                                            return new DataTemplates.ItemDetailReadOnlyInventoryCell();
                                        });

                                        SummaryInventoryDataListView.ItemTemplate = new DataTemplate(() =>
                                        {
                                            return new DataTemplates.ItemDetailReadOnlyInventoryCell();
                                        });
                                    }
                                    else
                                    {
                                        // With several locations, a move is offered through
                                        // move-only status cells, and a tap publishes
                                        // MoveItemEvent.
                                        moveOperation = true;
                                        EditInventoryMessageLabel.Text = "A move operation can be executed.";
                                        InventoryDataListView.ItemTemplate = new DataTemplate(() =>
                                        {
                                            return new DataTemplates.ItemDetailInventoryStatusMoveOnlyCell();
                                        });
                                        InventoryDataListView.ItemSelected += InventoryDataListView_ItemSelected;

                                        SummaryEditInventoryMessageLabel.Text = "A move operation can be executed.";
                                        SummaryInventoryDataListView.ItemTemplate = new DataTemplate(() =>
                                        {
                                            return new DataTemplates.ItemDetailInventoryStatusMoveOnlyCell();
                                        });
                                        SummaryInventoryDataListView.ItemSelected += SummaryInventoryDataListView_ItemSelected;
                                    }
                                }
                                else
                                {
                                    // Binned items, or items with no working location, always
                                    // allow a move when the user cannot change status.
                                    moveOperation = true;
                                    EditInventoryMessageLabel.Text = "A move operation can be executed.";
                                    InventoryDataListView.ItemTemplate = new DataTemplate(() =>
                                    {
                                        return new DataTemplates.ItemDetailInventoryStatusMoveOnlyCell();
                                    });
                                    InventoryDataListView.ItemSelected += InventoryDataListView_ItemSelected;

                                    SummaryEditInventoryMessageLabel.Text = "A move operation can be executed.";
                                    SummaryInventoryDataListView.ItemTemplate = new DataTemplate(() =>
                                    {
                                        return new DataTemplates.ItemDetailInventoryStatusMoveOnlyCell();
                                    });
                                    SummaryInventoryDataListView.ItemSelected += SummaryInventoryDataListView_ItemSelected;
                                }
                            }
                        }
                        else
                        {
                            // Inventory status is disabled, so the choice uses plain inventory
                            // cells instead of the status variants. The read-only and move rules
                            // are otherwise the same as above.
                            if (Common.ApplicationCommon.WorkingLocation != null && !item.IsBinnedItem)
                            {
                                if (configurationService.UserConfiguration.AvailableLocations.Count == 1)
                                {
                                    InventoryDataListView.ItemTemplate = new DataTemplate(() =>
                                    {
                                        return new DataTemplates.ItemDetailReadOnlyInventoryCell();
                                    });

                                    SummaryInventoryDataListView.ItemTemplate = new DataTemplate(() =>
                                    {
                                        return new DataTemplates.ItemDetailReadOnlyInventoryCell();
                                    });
                                }
                                else
                                {
                                    // Several locations allow a move, so taps on either list
                                    // publish MoveItemEvent through the handlers attached here.
                                    moveOperation = true;
                                    EditInventoryMessageLabel.Text = "A move operation can be executed.";
                                    InventoryDataListView.ItemTemplate = new DataTemplate(() =>
                                    {
                                        return new DataTemplates.ItemDetailInventoryCell();
                                    });
                                    InventoryDataListView.ItemSelected += InventoryDataListView_ItemSelected;

                                    SummaryEditInventoryMessageLabel.Text = "A move operation can be executed.";
                                    SummaryInventoryDataListView.ItemTemplate = new DataTemplate(() =>
                                    {
                                        return new DataTemplates.ItemDetailInventoryCell();
                                    });
                                    SummaryInventoryDataListView.ItemSelected += SummaryInventoryDataListView_ItemSelected;
                                }
                            }
                            else
                            {
                                // Binned items, or items with no working location, allow a move
                                // even when status tracking is off.
                                moveOperation = true;
                                EditInventoryMessageLabel.Text = "A move operation can be executed.";
                                InventoryDataListView.ItemTemplate = new DataTemplate(() =>
                                {
                                    return new DataTemplates.ItemDetailInventoryCell();
                                });
                                InventoryDataListView.ItemSelected += InventoryDataListView_ItemSelected;

                                SummaryEditInventoryMessageLabel.Text = "A move operation can be executed.";
                                SummaryInventoryDataListView.ItemTemplate = new DataTemplate(() =>
                                {
                                    return new DataTemplates.ItemDetailInventoryCell();
                                });
                                SummaryInventoryDataListView.ItemSelected += SummaryInventoryDataListView_ItemSelected;
                            }
                        }
                    }
                }

                // Print is offered only when the labels list exists and has at least one entry.
                if (configurationService.CompanyConfiguration.LookupConfiguration.AvailableLabels != null && configurationService.CompanyConfiguration.LookupConfiguration.AvailableLabels.Count > 0)
                {
                    ToolbarItems.Add(new ToolbarItem("Print", null, InvokePrintCommand, ToolbarItemOrder.Secondary));
                }

                if (configurationService.CompanyConfiguration.LookupConfiguration.CustomControls.Count > 0)
                {
                    // New rows start below the rows declared on the grid. For example, if
                    // ItemDetailsGrid declares 5 rows, the first custom label goes in row 5 and
                    // the next in row 6.
                    int controlRowIndex = ItemDetailsGrid.RowDefinitions.Count;

                    foreach (var control in configurationService.CompanyConfiguration.LookupConfiguration.CustomControls)
                    {
                        // Only controls configured for this page are considered. A control is
                        // skipped if it has no matching custom field or the item has no data for
                        // that field.
                        if (control.Page.Equals("Item Detail"))
                        {
                            CustomField customField = configurationService.CompanyConfiguration.SalesSystemConfiguration.CustomFields.FirstOrDefault(x => x.ID == control.CustomFieldID);

                            if (customField != null)
                            {
                                // The item's own custom field entries supply the initial values.
                                // Later values come from OnPassCustomControlDataEvent.
                                CustomFieldData data = item.CustomFields.FirstOrDefault(x => x.FieldID.Equals(customField.FieldID));

                                if (data != null)
                                {
                                    // Each Label-type control adds a right-aligned caption in
                                    // column 0 and a bold value in column 1 on its own row.
                                    if (control.ControlType == ControlType.Label)
                                    {
                                        Label labelLabel = new Label();
                                        Label valueLabel = new Label();

                                        labelLabel.HorizontalTextAlignment = TextAlignment.End;

                                        // When UseFieldNameAsLabel is set, the caption is the
                                        // field's own name from the item's data.
                                        if (!control.UseFieldNameAsLabel)
                                        {
                                            labelLabel.Text = control.LabelText + ":";
                                        }
                                        else
                                        {
                                            labelLabel.Text = data.FieldName + ":";
                                        }

                                        valueLabel.FontAttributes = FontAttributes.Bold;

                                        if (data != null)
                                        {
                                            valueLabel.Text = data.FieldValue;
                                        }

                                        // An element Id is a Guid unique to each label, so this
                                        // key does not clash with earlier entries. It links the
                                        // value label to the control for later updates.
                                        customControls.Add(valueLabel.Id, control);

                                        ItemDetailsGrid.Children.Add(labelLabel, 0, controlRowIndex);
                                        ItemDetailsGrid.Children.Add(valueLabel, 1, controlRowIndex);

                                        // The row index goes up only when a label row was added,
                                        // so skipped controls leave no gaps.
                                        controlRowIndex++;
                                    }

                                    // The control chosen as the item summary attribute also gets a
                                    // row in ItemSummaryGrid, whatever its control type. Its
                                    // caption always uses LabelText, even when UseFieldNameAsLabel
                                    // is set.
                                    if (configurationService.CompanyConfiguration.LookupConfiguration.ItemSummaryAttributeCustomControlId == control.ID)
                                    {
                                        Label labelLabel = new Label();
                                        Label valueLabel = new Label();
                                        // Like the detail grid, the summary row goes directly
                                        // below the rows the summary grid declares.
                                        int controlSummaryRowIndex = ItemSummaryGrid.RowDefinitions.Count;

                                        labelLabel.HorizontalTextAlignment = TextAlignment.End;
                                        labelLabel.Text = control.LabelText + ":";                                    
                                        valueLabel.FontAttributes = FontAttributes.Bold;
                                        valueLabel.Text = data.FieldValue;

                                        // These are added last, which is why
                                        // OnPassCustomControlDataEvent treats the final child of
                                        // ItemSummaryGrid as this value label.
                                        ItemSummaryGrid.Children.Add(labelLabel, 0, controlSummaryRowIndex);
                                        ItemSummaryGrid.Children.Add(valueLabel, 1, controlSummaryRowIndex);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
