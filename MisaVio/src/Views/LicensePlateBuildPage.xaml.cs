/*
 * Code-behind for a license plate build screen that links five entry controls to a Prism event
 * aggregator. Each control gets a numeric id. Focus changes and Completed events on the controls
 * are published as ControlFocusEvent and UserDataEntryCompleteEvent carrying that id.
 * RequestControlFocusEvent messages coming back are routed by the same id to focus or unfocus the
 * matching control, and the page listens for them only between OnAppearing and OnDisappearing.
 * Toolbar items forward to commands on the view model, and the back button asks before discarding
 * the build, logging the result with the operation picked in Initialize.
 */
using System;
using System.Collections.Generic;
using MisaVio.Common;
using MisaVio.CustomRenderers;
using MisaVio.Events;
using MisaVio.Services;
using Prism.Events;
using Prism.Navigation;
using Xamarin.Forms;

namespace MisaVio.Views;

public partial class LicensePlateBuildPage : ContentPage, IInitialize
{
    /// <summary>
    /// Set only in Initialize from the BinMode parameter; if that parameter is absent it stays
    /// null, and null is what gets logged as Operation.
    /// </summary>
    private string operation;
    private readonly IEventAggregator eventAggregator;

    public LicensePlateBuildPage(IConfigurationService configurationService, IEventAggregator eventAggregator)
    {
        InitializeComponent();
        this.eventAggregator = eventAggregator;
        // These ids are the same numbers the focus and completion handlers publish and that
        // SetControlFocus switches on, so changing one means changing all three places; the memo
        // control is 3 and the item control is 2, not in screen order.
        LicensePlateEntryControl.DataId = 0;
        LicensePlateBinEntryControl.DataId = 1;
        MemoEntryControl.DataId = 3;
        ItemEntryControl.DataId = 2;
        BinToAddEntryControl.DataId = 4;
        // Focused and Unfocused share one handler per control, which tells them apart through
        // FocusEventArgs.IsFocused.
        LicensePlateEntryControl.EntryElement.Focused += LicensePlateEntryControl_Focus;
        LicensePlateEntryControl.EntryElement.Unfocused += LicensePlateEntryControl_Focus;
        LicensePlateBinEntryControl.EntryElement.Focused += LicensePlateBinEntryControl_Focus;
        LicensePlateBinEntryControl.EntryElement.Unfocused += LicensePlateBinEntryControl_Focus;
        MemoEntryControl.EntryElement.Focused += MemoEntryControl_Focus;
        MemoEntryControl.EntryElement.Unfocused += MemoEntryControl_Focus;
        ItemEntryControl.EntryElement.Focused += ItemEntryControl_Focus;
        ItemEntryControl.EntryElement.Unfocused += ItemEntryControl_Focus;
        BinToAddEntryControl.EntryElement.Focused += BinToAddEntryControl_Focus;
        BinToAddEntryControl.EntryElement.Unfocused += BinToAddEntryControl_Focus;
        LicensePlateEntryControl.EntryElement.Completed += LicensePlateEntryControl_EntryComplete;
        LicensePlateBinEntryControl.EntryElement.Completed += LicensePlateBinEntryControl_EntryComplete;
        MemoEntryControl.EntryElement.Completed += MemoEntryControl_EntryComplete;
        ItemEntryControl.EntryElement.Completed += ItemEntryControl_EntryComplete;
        BinToAddEntryControl.EntryElement.Completed += BinToAddEntryControl_EntryComplete;
        // The Settings item is added only when at least one workflow printing option exists; a
        // null list and an empty list both leave it out.
        if (configurationService.CompanyConfiguration.LicensePlateConfiguration.WorkflowPrintingOptions != null &&
            configurationService.CompanyConfiguration.LicensePlateConfiguration.WorkflowPrintingOptions.Count > 0)
        {
            ToolbarItems.Add(new ToolbarItem("Settings", null, InvokeShowSettingsCommand, order: ToolbarItemOrder.Secondary));
        }

        // Likewise, Print appears only when at least one label is available.
        if (configurationService.CompanyConfiguration.LicensePlateConfiguration.AvailableLabels != null &&
            configurationService.CompanyConfiguration.LicensePlateConfiguration.AvailableLabels.Count > 0)
        {
            ToolbarItems.Add(new ToolbarItem("Print", null, InvokePrintCommand, order: ToolbarItemOrder.Secondary));
        }
    }

    protected override void OnAppearing()
    {
        base.OnAppearing();
        // The Contains check stops a repeated OnAppearing from subscribing the same handler twice,
        // which would make each focus request run twice.
        if (!eventAggregator.GetEvent<RequestControlFocusEvent>().Contains(SetControlFocus))
        {
            eventAggregator.GetEvent<RequestControlFocusEvent>().Subscribe(SetControlFocus);
        }

        (BindingContext as ViewModels.LicensePlateBuildPageViewModel).SetControlFocus();
    }

    protected override void OnDisappearing()
    {
        base.OnDisappearing();
        // Once unsubscribed, focus requests published while the page is hidden no longer reach
        // these controls.
        eventAggregator.GetEvent<RequestControlFocusEvent>().Unsubscribe(SetControlFocus);
    }
    protected override bool OnBackButtonPressed()
    {
        // Returning true cancels the default back navigation; leaving the page is then up to
        // PromptForGoBack once the user answers.
        PromptForGoBack();
        return true;
    }

    /// <summary>
    /// Declared async void so OnBackButtonPressed can return at once; answering No does nothing and
    /// the page stays open.
    /// </summary>
    private async void PromptForGoBack()
    {
        bool answer = await DisplayAlert("Discard Build", "Do you want to discard your current license plate build and return to the main menu?", "Yes", "No");
        if (answer)
        {
            // Records the build as not completed; Duration is the time since
            // ApplicationCommon.SessionStartTime as hours, minutes and seconds, so a session of 1
            // hour 5 minutes 9 seconds logs 01:05:09.
            ApplicationCommon.LogAppCenterEvent("LicensePlateBuildResults", new Dictionary<string, string> {
                    { "Completed", "false" },
                    { "Duration", DateTime.Now.Subtract(ApplicationCommon.SessionStartTime).ToString("hh':'mm':'ss") },
                    { "Operation", operation }
                });
            // Pops every page above the root, not only this one.
            await Navigation.PopToRootAsync();
        }
    }

    /// <summary>
    /// Receives (dataId, setFocus) from RequestControlFocusEvent; ids outside 0 to 4 match no case
    /// and are ignored.
    /// </summary>
    private void SetControlFocus((int dataId, bool setFocus) eventData)
    {
        switch (eventData.dataId)
        {
            case 0:
                if (eventData.setFocus)
                {
                    LicensePlateEntryControl.EntryElement.Focus();
                }
                else
                {
                    LicensePlateEntryControl.EntryElement.Unfocus();
                }
                break;
            case 1:
                if (eventData.setFocus)
                {
                    LicensePlateBinEntryControl.EntryElement.Focus();
                }
                else
                {
                    LicensePlateBinEntryControl.EntryElement.Unfocus();
                }
                break;
            case 3:
                if (eventData.setFocus)
                {
                    MemoEntryControl.EntryElement.Focus();
                }
                else
                {
                    MemoEntryControl.EntryElement.Unfocus();
                }
                break;
            case 2:
                if (eventData.setFocus)
                {
                    ItemEntryControl.EntryElement.Focus();
                }
                else
                {
                    ItemEntryControl.EntryElement.Unfocus();
                }
                break;
            case 4:
                if (eventData.setFocus)
                {
                    BinToAddEntryControl.EntryElement.Focus();
                }
                else
                {
                    BinToAddEntryControl.EntryElement.Unfocus();
                }
                break;
        }
    }

    private void LicensePlateEntryControl_Focus(object sender, FocusEventArgs e)
    {
        // Publishes this control's id with the new focus state; the other focus handlers follow
        // the same scheme with their own ids.
        eventAggregator.GetEvent<ControlFocusEvent>().Publish((0, e.IsFocused));
    }

    private void LicensePlateBinEntryControl_Focus(object sender, FocusEventArgs e)
    {
        eventAggregator.GetEvent<ControlFocusEvent>().Publish((1, e.IsFocused));
    }

    private void ItemEntryControl_Focus(object sender, FocusEventArgs e)
    {
        eventAggregator.GetEvent<ControlFocusEvent>().Publish((2, e.IsFocused));
    }


    private void BinToAddEntryControl_Focus(object sender, FocusEventArgs e)
    {
        eventAggregator.GetEvent<ControlFocusEvent>().Publish((4, e.IsFocused));
    }

    private void MemoEntryControl_Focus(object sender, FocusEventArgs e)
    {
        eventAggregator.GetEvent<ControlFocusEvent>().Publish((3, e.IsFocused));
    }

    private void LicensePlateEntryControl_EntryComplete(object sender, EventArgs e)
    {
        // Only the control id is published, not the entered text, so listeners must read the value
        // from their own bound data.
        eventAggregator.GetEvent<UserDataEntryCompleteEvent>().Publish(0);
    }

    private void LicensePlateBinEntryControl_EntryComplete(object sender, EventArgs e)
    {
        eventAggregator.GetEvent<UserDataEntryCompleteEvent>().Publish(1);
    }

    private void MemoEntryControl_EntryComplete(object sender, EventArgs e)
    {
        eventAggregator.GetEvent<UserDataEntryCompleteEvent>().Publish(3);
    }

    private void ItemEntryControl_EntryComplete(object sender, EventArgs e)
    {
        eventAggregator.GetEvent<UserDataEntryCompleteEvent>().Publish(2);
    }

    private void BinToAddEntryControl_EntryComplete(object sender, EventArgs e)
    {
        eventAggregator.GetEvent<UserDataEntryCompleteEvent>().Publish(4);
    }

    /// <summary>
    /// The cast assumes BindingContext is a LicensePlateBuildPageViewModel; CanExecute is checked
    /// first so a disabled command is not run from the toolbar.
    /// </summary>
    private void InvokeShowSettingsCommand()
    {
        if ((BindingContext as ViewModels.LicensePlateBuildPageViewModel).ShowSettingsCommand.CanExecute())
        {
            (BindingContext as ViewModels.LicensePlateBuildPageViewModel).ShowSettingsCommand.Execute();
        }
    }

    /// <summary>
    /// Same pattern as InvokeShowSettingsCommand, applied to PrintCommand.
    /// </summary>
    private void InvokePrintCommand()
    {
        if ((BindingContext as ViewModels.LicensePlateBuildPageViewModel).PrintCommand.CanExecute())
        {
            (BindingContext as ViewModels.LicensePlateBuildPageViewModel).PrintCommand.Execute();
        }
    }

    /// <summary>
    /// Called by Prism with the navigation parameters; a BinMode of true or false picks the label
    /// later logged as Operation, while a missing BinMode leaves operation unset.
    /// </summary>
    public void Initialize(INavigationParameters parameters)
    {
        if (parameters.TryGetValue("BinMode", out bool binMode))
        {
            if (binMode)
            {
                operation = "From Bin";
            }
            else
            {
                operation = "From Items";
            }
        }
    }
}
