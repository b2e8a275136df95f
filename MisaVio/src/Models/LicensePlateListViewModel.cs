/*
 * A display row for one license plate in a selectable list. It reports user selection through an
 * event and also allows silent selection changes.
 */
using System;
using Prism.Mvvm;
using Xamarin.Forms;

namespace MisaVio.Models
{
    public class LicensePlateListViewModel
    {
        private bool isSelected;

        public int InternalID { get; set; }

        public string LPNumber { get; set; }

        public string CurrentBin { get; set; }

        public bool IsPickable { get; set; }

        /// <summary>
        /// Returns "Yes" or "No" for display.
        /// </summary>
        public string IsPickableText
        {
            get
            {
                if (!IsPickable)
                {
                    return "No";
                }
                else
                {
                    return "Yes";
                }
            }
        }

        public double ItemCount { get; set; }

        public string ExtraData { get; set; }

        public bool HasExtraData
        {
            get
            {
                return !string.IsNullOrWhiteSpace(ExtraData);
            }
        }

        /// <summary>
        /// Setting this always raises Selected with null event args, even if the value did not
        /// change.
        /// </summary>
        public bool IsSelected
        {
            get
            {
                return isSelected;
            }

            set
            {
                isSelected = value;
                Selected?.Invoke(this, null);
            }
        }

        public event EventHandler Selected;

        /// <summary>
        /// Gives each row's switch an id such as "SelectSwitch-" followed by the plate number.
        /// </summary>
        public string SelectSwitchId
        {
            get
            {
                return "SelectSwitch-" + LPNumber;
            }
        }

        /// <summary>
        /// Changes the flag without raising Selected, so no handler runs.
        /// </summary>
        public void SetSelected(bool selected)
        {
            isSelected = selected;
        }

        /// <summary>
        /// Returns the plate number, for example when the row is shown as text.
        /// </summary>
        public override string ToString()
        {
            return LPNumber;
        }

    }
}
