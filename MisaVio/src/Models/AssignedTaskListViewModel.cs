/*
 * Wraps one AssignedTask as a selectable list row. Order text comes from TaskOrderInformation and
 * count text from TaskCountInformation, each giving an empty string when that part is null, so one
 * row type serves both kinds of task. Selection can be changed two ways: the IsSelected setter
 * raises Selected, while SetSelected changes the flag silently.
 */
using BrisaRex.DataObjects;
using System;

namespace MisaVio.Models
{
    public class AssignedTaskListViewModel
    {
        private bool isSelected;
        private readonly AssignedTask assignedTask;

        /// <summary>
        /// Raised with null event args on every IsSelected assignment, even when the value does not
        /// change.
        /// </summary>
        public event EventHandler Selected;

        public AssignedTaskListViewModel(AssignedTask task)
        {
            assignedTask = task;
        }

        public bool IsSelected
        {
            get
            {
                return isSelected;
            }
            set
            {
                isSelected = value;
                // Raised after the field is stored, so handlers that read IsSelected see the new
                // value.
                Selected?.Invoke(this, null);
            }
        }

        public string CountNumber
        {
            get
            {
                if (assignedTask.TaskCountInformation != null)
                {
                    return assignedTask.TaskCountInformation.TransactionNumber;
                }

                return string.Empty;
            }
        }

        public string CountStatus
        {
            get
            {
                if (assignedTask.TaskCountInformation != null)
                {
                    return assignedTask.TaskCountInformation.Status;
                }

                return string.Empty;
            }
        }

        public string OrderNumber
        {
            get
            {
                if (assignedTask.TaskOrderInformation != null)
                {
                    return assignedTask.TaskOrderInformation.OrderNumber;
                }

                return string.Empty;
            }
        }

        public string OrderSource
        {
            get
            {
                if (assignedTask.TaskOrderInformation != null)
                {
                    return assignedTask.TaskOrderInformation.Source;
                }

                return string.Empty;
            }
        }

        public string LineItemCount
        {
            get
            {
                if (assignedTask.TaskOrderInformation != null)
                {
                    // Without order information the row shows an empty string rather than "0".
                    return assignedTask.TaskOrderInformation.LineItemCount.ToString();
                }

                return string.Empty;
            }
        }

        public string ExtraData
        {
            get
            {
                // Only the entry keyed "MobileExtraDataDisplayText" is shown; a non-empty
                // extra-data dictionary that lacks that key yields "".
                if (assignedTask.TaskOrderInformation != null && assignedTask.TaskOrderInformation.SalesSystemExtraData.Count > 0)
                {
                    if (assignedTask.TaskOrderInformation.SalesSystemExtraData.TryGetValue("MobileExtraDataDisplayText", out string value))
                    {
                        return value;
                    }
                    else
                    {
                        return "";
                    }
                }
                else
                {
                    return "";
                }
            }
        }

        public bool HasExtraData
        {
            get
            {
                // True whenever any extra data exists, even if the display key is missing, so
                // HasExtraData can be true while ExtraData is empty.
                if (assignedTask.TaskOrderInformation != null && assignedTask.TaskOrderInformation.SalesSystemExtraData.Count > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }


        public string TaskStatus
        {
            get
            {
                // States are checked in order: loaded, then in progress, then completed; a
                // completed task still flagged as loaded shows "Load to Device".
                if (assignedTask.IsLoaded)
                {
                    return "Load to Device";
                }

                if (assignedTask.InProgress)
                {
                    return "In Progress";
                }

                if (assignedTask.Completed)
                {
                    return "Completed";
                }

                return "Not Started";
            }
        }


        public bool Completed
        {
            get
            {
                return assignedTask.Completed;
            }
        }

        public AssignedTask Task
        {
            get
            {
                return assignedTask;
            }
        }

        /// <summary>
        /// Updates the flag without raising Selected, so no handler runs.
        /// </summary>
        public void SetSelected(bool selected)
        {
            isSelected = selected;
        }
    }
}
