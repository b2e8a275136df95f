/*
 * A bindable row for a license plate during put-away. It tracks the bin entered, whether the bin
 * text is shown, and whether the plate has been put away.
 */
using BrisaRex.DataObjects;
using Prism.Mvvm;

namespace MisaVio.Models
{
    public class LicensePlatePutAwayListViewModel : BindableBase
    {
        private string bin;
        private bool showBinText;
        private bool isPutAway;

        /// <summary>
        /// Copies the plate number once. Later changes to LicensePlate do not update
        /// LicensePlateNumber, and a null plate throws here.
        /// </summary>
        public LicensePlatePutAwayListViewModel(LicensePlate licensePlate)
        {
            LicensePlate = licensePlate;
            LicensePlateNumber = licensePlate.LicensePlateNumber;
        }

        public string LicensePlateNumber { get; set; }

        /// <summary>
        /// Raises PropertyChanged on each set, like ShowBinText and IsPutAway.
        /// </summary>
        public string Bin
        {
            get { return bin; }
            set
            {
                bin = value;
                RaisePropertyChanged("Bin");
            }
        }

        public bool ShowBinText
        {
            get { return showBinText; }
            set
            {
                showBinText = value;
                RaisePropertyChanged("ShowBinText");
            }
        }

        public LicensePlate LicensePlate
        {
            get; set;
        }

        public bool IsPutAway
        {
            get { return isPutAway; }
            set
            {
                isPutAway = value;
                RaisePropertyChanged("IsPutAway");
            }
        }
    }
}
