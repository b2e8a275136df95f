using static MisaVio.Common.ApplicationCommon;
using MisaVio.Services;
using Prism.Commands;
using Prism.Mvvm;
using Prism.Services.Dialogs;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MisaVio.ViewModels
{
    /// <summary>
    /// Dialog that splits an over-picked or over-received quantity across orders and returns the
    /// per-order totals.
    /// </summary>
    public class OverCommitQuantityDialogViewModel : BindableBase, IDialogAware
    {
        private double quantityRemaining;
        private Dictionary<string, double> assignedQuantities;
        private readonly IMessageService messageService;

        public OverCommitQuantityDialogViewModel(IMessageService messageService)
        {
            this.messageService = messageService;
            this.AssignCommand = new DelegateCommand(this.AssignQuantity);
            this.DoneCommand = new DelegateCommand(this.DoneAssigning);
        }

        public event Action<IDialogParameters> RequestClose;
        public string QuantityRemainingLabelText { get; private set; }
        public string QuantityRemaining { get => this.quantityRemaining.ToString(); }
        public List<string> AvailableOrders { get; private set; }
        public string SelectedOrder { get; set; }
        public string QuantityToAssign { get; set; }
        public DelegateCommand AssignCommand { get; private set; }
        public DelegateCommand DoneCommand { get; private set; }

        private void AssignQuantity()
        {
            // initialize the success flag to true
            bool success = true;

            // only need to validate that the quantity is valid -- order validation is done prior to dialog showing
            if (double.TryParse(this.QuantityToAssign, out double enteredQuantity) && !string.IsNullOrWhiteSpace(this.SelectedOrder))
            {
                // check if the quantity to assign is within the bounds for the quantity remaining
                if (enteredQuantity > 0 && enteredQuantity <= this.quantityRemaining)
                {
                    // deduct the quantity assigned from the quantity remaining and added the value to the dictionary
                    this.quantityRemaining = (double)((decimal)this.quantityRemaining - (decimal)enteredQuantity);
                    // Every order passed in was seeded with 0 when the dialog opened, so += works.
                    // An order name not in that list would throw KeyNotFoundException.
                    this.assignedQuantities[this.SelectedOrder] = (double)((decimal)this.assignedQuantities[this.SelectedOrder] + (decimal)enteredQuantity);

                    // clear the quantity to assign field
                    this.QuantityToAssign = string.Empty;

                    // check if there is no more quantity to assign and close the dialog if so
                    if (this.quantityRemaining == 0)
                    {
                        // The dialog closes on its own once the full quantity is assigned. The
                        // remainder is computed in decimal, so fractional inputs such as 0.1 +
                        // 0.2 reach exactly zero.
                        this.DoneAssigning();
                    }
                }
                else
                {
                    success = false;
                }
            }
            else
            {
                success = false;
            }

            this.RaisePropertyChanged(nameof(this.QuantityRemaining));
            this.RaisePropertyChanged(nameof(this.QuantityToAssign));

            if (!success)
            {
                this.messageService.Show("Enter a valid quantity to assign.");
            }
        }

        public void DoneAssigning()
        {
            // create the dialog parameters to be sent back and add the assigned quantities dictionary
            var parameters = new DialogParameters();
            // The dictionary returned holds every order offered, including those still at 0.
            parameters.Add(NavParamKeys.OverCommitQuantityDialogClosed, this.assignedQuantities);

            // send the dialog parameters back
            this.RequestClose?.Invoke(parameters);
        }

        public bool CanCloseDialog() => true;

        public void OnDialogClosed()
        {
        }

        /// <summary>
        /// The label stays null for an unknown type. Duplicate order numbers collapse into one
        /// dictionary entry, and AvailableOrders follows the dictionary's keys.
        /// </summary>
        public void OnDialogOpened(IDialogParameters parameters)
        {
            if (parameters.TryGetValue(NavParamKeys.OverCommitType, out OverCommitType overCommitType))
            {
                switch (overCommitType)
                {
                    case OverCommitType.Picking:
                        this.QuantityRemainingLabelText = "Quantity Over Picked";
                        break;
                    case OverCommitType.Receiving:
                        this.QuantityRemainingLabelText = "Quantity Over Received";
                        break;
                }
            }

            // get the orders the quantity can be assigned to and generate the dictionary
            if (parameters.TryGetValue(NavParamKeys.OverCommitOrders, out List<string> overCommitOrders))
            {
                // The dictionary is created only when the orders parameter is present. Without it,
                // assignedQuantities stays null and assigning would throw.
                this.assignedQuantities = new Dictionary<string, double>();

                foreach (var order in overCommitOrders)
                {
                    if (!this.assignedQuantities.ContainsKey(order))
                    {
                        this.assignedQuantities.Add(order, 0);
                    }
                }

                this.AvailableOrders = new List<string>(this.assignedQuantities.Keys.AsEnumerable());
            }

            // get the quantity
            if (parameters.TryGetValue(NavParamKeys.OverCommitQuantity, out double overCommitQuantity))
            {
                this.quantityRemaining = overCommitQuantity;
            }

            this.RaisePropertyChanged(nameof(this.QuantityRemainingLabelText));
            this.RaisePropertyChanged(nameof(this.QuantityRemaining));
            this.RaisePropertyChanged(nameof(this.AvailableOrders));
        }
    }
}
