/*
 * Loads the user's assigned jobs from the data communication service, shows them filtered, grouped
 * and sorted in AvailableJobs, and starts a chosen job, or chosen tasks of it, by loading order or
 * count data and navigating to the matching workflow page. Filter choices work in two stages: the
 * Selected* setters narrow the later option lists, and ApplyFilters copies the picks into the
 * jobFilterType, jobFilter, jobGrouping and jobSorting fields that UpdateShownJobs and
 * CurrentFilter read. availableJobs keeps the last server list, so filters can be reapplied
 * without a new request. When users may not choose jobs, RefreshJobs fixes nextJob and the start
 * commands accept only that job.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AppCenter.Crashes;
using MisaVio.Common;
using MisaVio.Events;
using MisaVio.Models;
using MisaVio.Services;
using BrisaRex.DataObjects;
using Prism.Commands;
using Prism.Events;
using Prism.Navigation;
using Prism.Services;
using Prism.Services.Dialogs;

namespace MisaVio.ViewModels
{
    /// <summary>
    /// Page view model whose collaborators are all handed to the base class. The methods below
    /// reach them through inherited members such as dataCommunicationService, eventAggregator,
    /// configurationService, loggingService and the dialog helpers.
    /// </summary>
    public class AssignedJobsPageViewModel : ViewModelBase
    {
        /// <summary>
        /// Names a server-bound action for ServerReconnect to replay. JobLoad reruns StartJob,
        /// TaskLoad reruns StartTasks(false), and None does nothing. ServerReconnect sets the field
        /// back to None after each replay, so one reconnect replays an action at most once.
        /// </summary>
        private enum ServerOperation
        {
            None = 0,
            JobLoad = 1,
            TaskLoad = 2
        }

        #region Members

        /// <summary>
        /// These strings are both the text shown in the pickers and the keys compared with Equals
        /// everywhere below. String.Equals(string) is ordinal and case-sensitive, so renaming one
        /// changes the labels and every branch that matches on it at once.
        /// </summary>
        private const String None = "None";
        private const String JobType = "Job Type";
        private const String Status = "Status";
        private const String DueDate = "Due Date";

        /// <summary>
        /// Read only by ServerReconnect to decide what to replay after the connection returns.
        /// </summary>
        private ServerOperation lastServerOperation;
        /// <summary>
        /// Applied filter state that drives the displayed list. The constructor sets all four to
        /// None and ClearFilters resets them, so they start non-null; readers call Equals on them
        /// directly. jobFilter may be null or left over from an earlier choice when jobFilterType
        /// is None, which is harmless because every reader checks jobFilterType before it looks at
        /// jobFilter.
        /// </summary>
        private String jobFilterType;
        private String jobFilter;
        private String jobGrouping;
        private String jobSorting;

        /// <summary>
        /// Pending choices bound to the filter panel. They change nothing in the list until
        /// ApplyFilters copies them into the applied fields above, and CancelFilters leaves them as
        /// they are.
        /// </summary>
        private String selectedJobFilterType;
        private String selectedJobFilter;
        private String selectedGroupByType;
        private String selectedSortByType;

        /// <summary>
        /// True only until the first RefreshJobs call, so OnNavigatedTo fetches jobs on the first
        /// visit and keeps the loaded list on later returns. RefreshJobs clears it before the
        /// network check, so a failed first load is not retried on the next navigation; the refresh
        /// command has to be used.
        /// </summary>
        private Boolean loadJobsOnLoad;

        /// <summary>
        /// The one job the user is allowed to start when the company configuration forbids
        /// choosing. RefreshJobs sets it in that mode and clears it when the server returns no
        /// jobs; while it is set, both CanExecute methods accept only the job whose InternalID
        /// matches.
        /// </summary>
        private AssignedJob nextJob;

        /// <summary>
        /// Last job list received from the server and the source for UpdateShownJobs. In
        /// fixed-order mode it holds a deferred LINQ OrderBy query, which LINQ sorts again each
        /// time it is enumerated (Count, Any, foreach).
        /// </summary>
        private IEnumerable<AssignedJob> availableJobs;
        private AssignedJobListViewModel selectedJob;

        #endregion

        #region Properties

        /// <summary>
        /// Open the filter panel and reset the applied filters. Neither command has a CanExecute
        /// check, so both are always enabled.
        /// </summary>
        public DelegateCommand SetFiltersCommand { get; private set; }
        public DelegateCommand RemoveFiltersCommand { get; private set; }

        /// <summary>
        /// Plain auto-property, so every change to it has to be followed by an explicit
        /// RaisePropertyChanged, as ShowFilters, ApplyFilters and CancelFilters do. It is always
        /// flipped together with ShowAvailableJobs so that only one of the panel and the list is
        /// visible.
        /// </summary>
        public bool ShowFilterControls { get; private set; }

        /// <summary>
        /// Fixed in the constructor to None, Job Type and Status; Due Date is offered for grouping
        /// and sorting but not as a filter.
        /// </summary>
        public IEnumerable<String> AvailableJobFiltersTypes { get; private set; }
        /// <summary>
        /// Picking a filter type rebuilds the dependent choices. For example, "Job Type" fills
        /// AvailableJobFilters with the Pick, Receive and InventoryCount enum names and offers
        /// grouping by None, Due Date or Status, leaving out the dimension already filtered on. A
        /// null or blank value skips the rebuild but still re-checks the apply command.
        /// </summary>
        public String SelectedJobFilterType
        {
            get
            {
                return this.selectedJobFilterType;
            }
            set
            {
                this.selectedJobFilterType = value;

                if (String.IsNullOrWhiteSpace(this.selectedJobFilterType) == false)
                {
                    // Emptied first so options from the previous filter type don't linger. For
                    // None it stays empty, because no specific value is needed;
                    // CanExecuteApplyFiltersCommand allows a blank filter in that case.
                    this.AvailableJobFilters.Clear();

                    if(this.selectedJobFilterType.Equals(AssignedJobsPageViewModel.None))
                    {
                        this.GroupByTypes = new List<string>() { AssignedJobsPageViewModel.None, AssignedJobsPageViewModel.JobType,
                            AssignedJobsPageViewModel.DueDate, AssignedJobsPageViewModel.Status };
                    }
                    else if(this.selectedJobFilterType.Equals(AssignedJobsPageViewModel.JobType))
                    {
                        // Filter values are the enum names from ToString(), which is exactly what
                        // UpdateShownJobs and CurrentFilter compare jobFilter against.
                        this.AvailableJobFilters.Add(AssignedJob.JobType.Pick.ToString());
                        this.AvailableJobFilters.Add(AssignedJob.JobType.Receive.ToString());
                        this.AvailableJobFilters.Add(AssignedJob.JobType.InventoryCount.ToString());

                        this.GroupByTypes = new List<string>() { AssignedJobsPageViewModel.None,
                            AssignedJobsPageViewModel.DueDate, AssignedJobsPageViewModel.Status };
                    }
                    else if (this.selectedJobFilterType.Equals(AssignedJobsPageViewModel.Status))
                    {
                        // Status filters are matched in UpdateShownJobs by comparing the text with
                        // AssignedJobListViewModel.JobStatus using Equals, so these strings must
                        // be spelled exactly as that property returns them, or the filter will
                        // match no jobs.
                        this.AvailableJobFilters.Add("Load to Device");
                        this.AvailableJobFilters.Add("In Progress");
                        this.AvailableJobFilters.Add("Overdue");
                        this.AvailableJobFilters.Add("Not Started");

                        this.GroupByTypes = new List<string>() { AssignedJobsPageViewModel.None,
                            AssignedJobsPageViewModel.JobType, AssignedJobsPageViewModel.DueDate };
                    }

                    // Sort options depend on the grouping choice, so both are reset. The backing
                    // fields are written directly rather than through the setters; SortByTypes
                    // stays null until a grouping is picked again.
                    this.selectedGroupByType = null;
                    this.SortByTypes = null;
                    this.selectedSortByType = null;

                    this.RaisePropertyChanged(nameof(this.GroupByTypes));
                    this.RaisePropertyChanged(nameof(this.SortByTypes));
                    this.RaisePropertyChanged(nameof(this.SelectedSortByType));
                }

                // Runs on every assignment, including null, so the Apply button reflects a cleared
                // choice too.
                this.ApplyFiltersCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Changed in place with Clear and Add, so bindings see the change through collection
        /// notifications and the property itself never needs to be raised.
        /// </summary>
        public ObservableCollection<String> AvailableJobFilters { get; private set; }
        /// <summary>
        /// Only stores the value and re-checks Apply; no other lists depend on the specific filter
        /// value.
        /// </summary>
        public String SelectedJobFilter
        {
            get
            {
                return this.selectedJobFilter;
            }
            set
            {
                this.selectedJobFilter = value;
                this.ApplyFiltersCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Replaced with a new list rather than edited, which is why the SelectedJobFilterType
        /// setter raises its change by hand.
        /// </summary>
        public IEnumerable<String> GroupByTypes { get; private set; }
        /// <summary>
        /// Builds SortByTypes from the filter type and the chosen grouping, leaving out any
        /// dimension already used. The outer branch reads the applied jobFilterType field, not the
        /// pending selectedJobFilterType. For example, with jobFilterType None and grouping "Due
        /// Date" the sort choices are None, Job Type and Status. A blank value leaves SortByTypes
        /// unchanged and only re-checks Apply.
        /// </summary>
        public String SelectedGroupByType
        {
            get
            {
                return this.selectedGroupByType;
            }
            set
            {
                this.selectedGroupByType = value;

                if (String.IsNullOrWhiteSpace(this.selectedGroupByType) == false)
                {
                    if(this.jobFilterType.Equals(AssignedJobsPageViewModel.None))
                    {
                        // With no filter, grouping "None" drops into the final else and all four
                        // sort options are offered.
                        if (this.selectedGroupByType.Equals(AssignedJobsPageViewModel.JobType))
                        {
                            this.SortByTypes = new List<string>() { AssignedJobsPageViewModel.None,
                                AssignedJobsPageViewModel.DueDate, AssignedJobsPageViewModel.Status };
                        }
                        else if (this.selectedGroupByType.Equals(AssignedJobsPageViewModel.DueDate))
                        {
                            this.SortByTypes = new List<string>() { AssignedJobsPageViewModel.None,
                            AssignedJobsPageViewModel.JobType, AssignedJobsPageViewModel.Status };
                        }
                        else if(this.selectedGroupByType.Equals(AssignedJobsPageViewModel.Status))
                        {
                            this.SortByTypes = new List<string>() { AssignedJobsPageViewModel.None,
                                AssignedJobsPageViewModel.JobType, AssignedJobsPageViewModel.DueDate };
                        }
                        else
                        {
                            this.SortByTypes = new List<string>() { AssignedJobsPageViewModel.None,
                                AssignedJobsPageViewModel.JobType, AssignedJobsPageViewModel.DueDate, AssignedJobsPageViewModel.Status };
                        }
                    }
                    else if (this.jobFilterType.Equals(AssignedJobsPageViewModel.JobType))
                    {
                        // Grouping "None" under a Job Type filter falls into the else branch: sort
                        // by None, Due Date or Status, with Job Type left out because the filter
                        // already fixes it.
                        if (this.selectedGroupByType.Equals(AssignedJobsPageViewModel.DueDate))
                        {
                            this.SortByTypes = new List<string>() { AssignedJobsPageViewModel.None,
                                AssignedJobsPageViewModel.Status };
                        }
                        else if(this.selectedGroupByType.Equals(AssignedJobsPageViewModel.Status))
                        {
                            this.SortByTypes = new List<string>() { AssignedJobsPageViewModel.None,
                                AssignedJobsPageViewModel.DueDate };
                        }
                        else
                        {
                            this.SortByTypes = new List<string>() { AssignedJobsPageViewModel.None,
                                AssignedJobsPageViewModel.DueDate, AssignedJobsPageViewModel.Status };
                        }
                    }
                    else if (this.jobFilterType.Equals(AssignedJobsPageViewModel.Status))
                    {
                        // Under a Status filter, Status is never offered as a sort key; grouping
                        // "None" reaches the else branch with None, Job Type and Due Date.
                        if (this.selectedGroupByType.Equals(AssignedJobsPageViewModel.JobType))
                        {
                            this.SortByTypes = new List<string>() { AssignedJobsPageViewModel.None,
                                AssignedJobsPageViewModel.DueDate };
                        }
                        else if (this.selectedGroupByType.Equals(AssignedJobsPageViewModel.DueDate))
                        {
                            this.SortByTypes = new List<string>() { AssignedJobsPageViewModel.None,
                                AssignedJobsPageViewModel.JobType };
                        }
                        else
                        {
                            this.SortByTypes = new List<string>() { AssignedJobsPageViewModel.None,
                                AssignedJobsPageViewModel.JobType, AssignedJobsPageViewModel.DueDate };
                        }
                    }

                    // The old sort pick may not exist in the new list, so it is dropped and the
                    // user must choose again before Apply is enabled.
                    this.selectedSortByType = null;

                    this.RaisePropertyChanged(nameof(this.SortByTypes));
                    this.RaisePropertyChanged(nameof(this.SelectedSortByType));
                }


                this.ApplyFiltersCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Null after a filter type change until a grouping is picked; the picker bound to it then
        /// has no items.
        /// </summary>
        public IEnumerable<String> SortByTypes { get; private set; }
        public String SelectedSortByType
        {
            get
            {
                return this.selectedSortByType;
            }
            set
            {
                this.selectedSortByType = value;
                this.ApplyFiltersCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Enabled only when CanExecuteApplyFiltersCommand passes. Each Selected* setter calls
        /// RaiseCanExecuteChanged, because the command cannot see field changes by itself.
        /// </summary>
        public DelegateCommand ApplyFiltersCommand { get; private set; }
        public DelegateCommand CancelFiltersCommand { get; private set; }

        /// <summary>
        /// Starts true so the job list, not the filter panel, is visible when the page first opens.
        /// </summary>
        public bool ShowAvailableJobs { get; private set; } = true;
        /// <summary>
        /// Only set to true in fixed-order mode by RefreshJobs, where JobExecutionMessage names
        /// nextJob's InternalID.
        /// </summary>
        public Boolean ShowJobExecutionMessage { get; private set; }
        public String JobExecutionMessage { get; private set; }

        /// <summary>
        /// Reloads from the server on demand; it is also the only way to retry after the first
        /// automatic load has run.
        /// </summary>
        public DelegateCommand RefreshJobsCommand { get; private set; }

        /// <summary>
        /// Recomputed on every read: a filter phrase followed by a sorting phrase, with grouping
        /// not described. For example, jobFilterType "Status", jobFilter "Overdue" and jobSorting
        /// "Due Date" give "Showing all overdue jobs sorting by earliest due date." A jobFilter
        /// value matching none of the branches contributes no text, leaving only the sorting
        /// phrase.
        /// </summary>
        public String CurrentFilter
        {
            get
            {
                String returnString = "";

                if(this.jobFilterType.Equals(AssignedJobsPageViewModel.None))
                {
                    returnString += "Showing all jobs ";
                }
                else if (this.jobFilterType.Equals(AssignedJobsPageViewModel.JobType))
                {
                    if( this.jobFilter.Equals(AssignedJob.JobType.Pick.ToString()))
                    {
                        returnString += "Showing all pick jobs ";
                    }
                    else if ( this.jobFilter.Equals(AssignedJob.JobType.Receive.ToString()))
                    {
                        returnString += "Showing all receive jobs ";
                    }
                    else if ( this.jobFilter.Equals(AssignedJob.JobType.InventoryCount.ToString()))
                    {
                        returnString += "Showing all inventory count jobs ";
                    }
                }
                else if (this.jobFilterType.Equals(AssignedJobsPageViewModel.Status))
                {
                    if( this.jobFilter.Equals("Load to Device"))
                    {
                        returnString += "Showing all jobs loaded to a device ";
                    }
                    else if ( this.jobFilter.Equals("In Progress"))
                    {
                        returnString += "Showing all jobs in progress ";
                    }
                    else if ( this.jobFilter.Equals("Overdue"))
                    {
                        returnString += "Showing all overdue jobs ";
                    }
                    else if ( this.jobFilter.Equals("Not Started"))
                    {
                        returnString += "Showing all jobs that are not started ";
                    }
                }

                // jobSorting is never null here: it starts as None, ClearFilters resets it to
                // None, and ApplyFilters copies it only after the command check has required a
                // non-blank sort choice.
                if(this.jobSorting.Equals(AssignedJobsPageViewModel.None))
                {
                    returnString += "without sorting.";
                }
                else if (this.jobSorting.Equals(AssignedJobsPageViewModel.JobType))
                {
                    returnString += "sorting by job type.";
                }
                else if (this.jobSorting.Equals(AssignedJobsPageViewModel.Status))
                {
                    returnString += "sorting by job status";
                }
                else if (this.jobSorting.Equals(AssignedJobsPageViewModel.DueDate))
                {
                    returnString += "sorting by earliest due date.";
                }

                return returnString;

            }
        }

        /// <summary>
        /// Groups for a grouped list view; each AssignedJobGroupModel holds
        /// AssignedJobListViewModel items and a Title, which UpdateShownJobs also uses to find
        /// existing status and date groups.
        /// </summary>
        public ObservableCollection<AssignedJobGroupModel> AvailableJobs { get; private set; }
        /// <summary>
        /// Setting a job re-checks both start commands and rebuilds AvailableTasks from that job's
        /// tasks. Setting null re-checks the commands but leaves AvailableTasks untouched, so code
        /// that deselects (UpdateShownJobs, RefreshJobs) clears the task list itself beforehand.
        /// </summary>
        public AssignedJobListViewModel SelectedJob
        {
            get
            {
                return this.selectedJob;
            }
            set
            {
                this.selectedJob = value;

                // Raised before the task list is rebuilt; the CanExecute checks read only
                // selectedJob and nextJob, not AvailableTasks.
                this.StartJobCommnad.RaiseCanExecuteChanged();
                this.StartTasksCommand.RaiseCanExecuteChanged();

                if (this.selectedJob != null)
                {
                    this.AvailableTasks.Clear();

                    // New AssignedTaskListViewModel wrappers are made on each selection, so task
                    // check marks from a previously selected job are not carried over.
                    foreach(AssignedTask iterTask in this.selectedJob.Job.Tasks)
                    {
                        this.AvailableTasks.Add(new AssignedTaskListViewModel(iterTask));
                    }
                }
            }
        }

        /// <summary>
        /// Tasks of the selected job. StartTasks reads IsSelected from these wrappers when starting
        /// only some tasks, and reads all of them when starting the whole job.
        /// </summary>
        public ObservableCollection<AssignedTaskListViewModel> AvailableTasks { get; private set; }

        /// <summary>
        /// StartJobCommnad starts every task of the selected job through StartTasks(true);
        /// StartTasksCommand starts only the checked tasks.
        /// </summary>
        public DelegateCommand StartJobCommnad { get; private set; }
        public DelegateCommand StartTasksCommand { get; private set; }

        #endregion

        #region Constructor

        /// <summary>
        /// No network call happens here; OnNavigatedTo triggers the first load. All filter state
        /// starts as None, so the first list is one "All Jobs" group in server or priority order.
        /// </summary>
        public AssignedJobsPageViewModel(IConfigurationService configurationService, INavigationService navigationService,
            ILoggingService loggingService, IEventAggregator eventAggregator, IDialogService dialogService,
            IPageDialogService pageDialogService, BrisaRex.Services.IDataCommunicationService dataCommunicationService)
            : base(eventAggregator, navigationService, configurationService, dialogService, pageDialogService, 
                  dataCommunicationService, loggingService)
        {
            this.loadJobsOnLoad = true;

            this.AvailableJobs = new ObservableCollection<AssignedJobGroupModel>();
            this.AvailableTasks = new ObservableCollection<AssignedTaskListViewModel>();
            // The filter type options never change after construction; only the dependent lists
            // are rebuilt by the setters.
            this.AvailableJobFiltersTypes = new List<String>()
            {
                AssignedJobsPageViewModel.None, AssignedJobsPageViewModel.JobType, AssignedJobsPageViewModel.Status
            };
            this.AvailableJobFilters = new ObservableCollection<String>();
            // Must be non-null before anything reads them, because CurrentFilter and
            // UpdateShownJobs call Equals on these fields without null checks.
            this.jobFilterType = AssignedJobsPageViewModel.None;
            this.jobFilter = AssignedJobsPageViewModel.None;
            this.jobGrouping = AssignedJobsPageViewModel.None;
            this.jobSorting = AssignedJobsPageViewModel.None;

            this.ApplyFiltersCommand = new DelegateCommand(this.ApplyFilters, this.CanExecuteApplyFiltersCommand);
            this.CancelFiltersCommand = new DelegateCommand(this.CancelFilters);

            this.SetFiltersCommand = new DelegateCommand(this.ShowFilters);
            this.RemoveFiltersCommand = new DelegateCommand(this.ClearFilters);

            this.RefreshJobsCommand = new DelegateCommand(this.RefreshJobs);

            this.StartJobCommnad = new DelegateCommand(this.StartJob, this.CanExecuteStartJobCommand);
            // Wrapped in a lambda because DelegateCommand takes a parameterless Action and
            // StartTasks needs its flag.
            this.StartTasksCommand = new DelegateCommand(() => { this.StartTasks(false); }, this.CanExecuteStartTasksCommand);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Apply is allowed only when a filter type, a grouping and a sort are all chosen, plus a
        /// specific filter unless the type is None. For example, type "Status" with no filter
        /// picked gives false; type "None" with grouping "None" and sort "Due Date" gives true.
        /// </summary>
        private bool CanExecuteApplyFiltersCommand()
        {
            if(String.IsNullOrWhiteSpace(this.selectedJobFilterType))
            {
                return false;
            }

            if(this.selectedJobFilterType.Equals(AssignedJobsPageViewModel.None) == false && String.IsNullOrWhiteSpace(this.SelectedJobFilter))
            {
                return false;
            }

            if(String.IsNullOrWhiteSpace(this.selectedGroupByType))
            {
                return false;
            }

            if(String.IsNullOrWhiteSpace(this.selectedSortByType))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// In fixed-order mode only nextJob can be started, matched by InternalID. Otherwise any
        /// selected job can be started except an inventory count job whose TaskCount is above 1,
        /// matching StartTasks, which refuses a count start unless exactly one task is passed. The
        /// task-count rule is not applied in fixed-order mode.
        /// </summary>
        private Boolean CanExecuteStartJobCommand()
        {
            if (this.nextJob != null)
            {
                if(this.selectedJob != null)
                {
                    if (this.selectedJob.Job.InternalID == this.nextJob.InternalID)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            else
            {
                if (this.selectedJob != null)
                {
                    if(this.selectedJob.Job.AssignedJobType == AssignedJob.JobType.InventoryCount && Convert.ToInt32(this.selectedJob.TaskCount) > 1)
                    {
                        return false;
                    }

                    return true;
                }
                else
                {
                    return false;
                }

            }

        }

        /// <summary>
        /// Same rules as starting the whole job, but without the inventory-count limit, because
        /// here the user can check a single count task.
        /// </summary>
        private Boolean CanExecuteStartTasksCommand()
        {
            if (this.nextJob != null)
            {
                if(this.selectedJob != null)
                {
                    if (this.selectedJob.Job.InternalID == this.nextJob.InternalID)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            else
            {
                if (this.selectedJob != null)
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }

        }

        /// <summary>
        /// Only swaps visibility; pending selections keep their last values, so reopening the panel
        /// shows the previous picks.
        /// </summary>
        private void ShowFilters()
        {
            this.ShowFilterControls = true;
            this.ShowAvailableJobs = false;

            this.RaisePropertyChanged(nameof(this.ShowFilterControls));
            this.RaisePropertyChanged(nameof(this.ShowAvailableJobs));
        }

        /// <summary>
        /// Resets the applied fields and rebuilds the list into a single unsorted "All Jobs" group.
        /// The filter panel's pending selections and visibility are left unchanged.
        /// </summary>
        private void ClearFilters()
        {
            this.jobFilterType = AssignedJobsPageViewModel.None;
            this.jobFilter = AssignedJobsPageViewModel.None;
            this.jobGrouping = AssignedJobsPageViewModel.None;
            this.jobSorting = AssignedJobsPageViewModel.None;

            this.UpdateShownJobs();
        }

        /// <summary>
        /// Closes the panel, then copies the pending picks into the applied fields. The command's
        /// check has already ensured they are non-blank, except jobFilter when the type is None.
        /// </summary>
        private void ApplyFilters()
        {
            this.ShowFilterControls = false;
            this.ShowAvailableJobs = true;

            this.RaisePropertyChanged(nameof(this.ShowFilterControls));
            this.RaisePropertyChanged(nameof(this.ShowAvailableJobs));

            // The copy has to come before UpdateShownJobs, which reads only the applied fields.
            this.jobFilterType = this.selectedJobFilterType;
            this.jobFilter = this.selectedJobFilter;
            this.jobGrouping = this.selectedGroupByType;
            this.jobSorting = this.selectedSortByType;

            this.UpdateShownJobs();
        }

        /// <summary>
        /// Hides the panel without copying anything, so the shown list and the applied filters stay
        /// exactly as before.
        /// </summary>
        private void CancelFilters()
        {
            this.ShowFilterControls = false;
            this.ShowAvailableJobs = true;

            this.RaisePropertyChanged(nameof(this.ShowFilterControls));
            this.RaisePropertyChanged(nameof(this.ShowAvailableJobs));
        }

        /// <summary>
        /// Sorts one group in place by the applied jobSorting: job type text and status text use
        /// string CompareTo, and due date is compared chronologically. None, or any other value,
        /// leaves the order as it was added. UpdateShownJobs uses it for status and date groups and
        /// repeats the same comparisons inline for its fixed groups.
        /// </summary>
        private void SortJobGroup(AssignedJobGroupModel group)
        {
            if (this.jobSorting.Equals(AssignedJobsPageViewModel.JobType))
            {
                group.Sort((a, b) => { return a.AssignedJobTypeText.CompareTo(b.AssignedJobTypeText); });
            }
            else if (this.jobSorting.Equals(AssignedJobsPageViewModel.Status))
            {
                group.Sort((a, b) => { return a.JobStatus.CompareTo(b.JobStatus); });
            }
            else if (this.jobSorting.Equals(AssignedJobsPageViewModel.DueDate))
            {
                group.Sort((a, b) => { return a.Job.DueDate.CompareTo(b.Job.DueDate); });
            }
        }

        /// <summary>
        /// Rebuilds AvailableJobs from availableJobs using the applied fields: create the
        /// containers for the grouping, filter each job, place it in a group, sort each group, then
        /// publish the groups. When there are no jobs it returns at once and leaves the current
        /// display, selection and CurrentFilter as they were.
        /// </summary>
        private void UpdateShownJobs()
        {
            // Count() enumerates the whole sequence; for the fixed-order query this runs the sort
            // once more.
            if(this.availableJobs == null || this.availableJobs.Count() == 0)
            {
                return;
            }

            this.AvailableJobs.Clear();
            this.AvailableTasks.Clear();
            // Going through the setter also re-checks both start commands; the explicit raise is
            // needed because the setter raises nothing for SelectedJob itself.
            this.SelectedJob = null;
            this.RaisePropertyChanged(nameof(this.SelectedJob));

            // Only the containers for the active grouping are created below; the others stay null,
            // and later steps use that null to skip them.
            AssignedJobGroupModel noGrouping = null;
            AssignedJobGroupModel pickGrouping = null;
            AssignedJobGroupModel receiveGrouping = null;
            AssignedJobGroupModel countGrouping = null;
            List<AssignedJobGroupModel> statusGrouping = null;
            List<AssignedJobGroupModel> dateGrouping = null;

            if (this.jobGrouping.Equals(AssignedJobsPageViewModel.None))
            {
                // A single group holds everything when grouping is None.
                noGrouping = new AssignedJobGroupModel("All Jobs", "All Jobs");
            }
            else if (this.jobGrouping.Equals(AssignedJobsPageViewModel.JobType))
            {
                pickGrouping = new AssignedJobGroupModel("Pick Jobs", "Pick Jobs");
                receiveGrouping = new AssignedJobGroupModel("Receive Jobs", "Receive Jobs");
                countGrouping = new AssignedJobGroupModel("Count Jobs", "Count Jobs");
            }
            else if(this.jobGrouping.Equals(AssignedJobsPageViewModel.Status))
            {
                // Status and date groups aren't known in advance; they are created as the loop
                // first meets each value.
                statusGrouping = new List<AssignedJobGroupModel>();
            }
            else if(this.jobGrouping.Equals(AssignedJobsPageViewModel.DueDate))
            {
                dateGrouping = new List<AssignedJobGroupModel>();
            }

            foreach (AssignedJob iterJob in this.availableJobs)
            {
                // A list wrapper is made for every job before filtering, because the Status filter
                // compares against its JobStatus text.
                AssignedJobListViewModel jobListViewModel = new AssignedJobListViewModel(iterJob);

                // For a Job Type filter the job must match the enum named by jobFilter; a
                // jobFilter that names no handled type skips every job. For example, jobFilter
                // "Receive" keeps only Receive jobs.
                if (this.jobFilterType.Equals(AssignedJobsPageViewModel.JobType))
                {
                    if (this.jobFilter.Equals(AssignedJob.JobType.Pick.ToString()))
                    {
                        if (iterJob.AssignedJobType != AssignedJob.JobType.Pick)
                        {
                            continue;
                        }
                    }
                    else if (this.jobFilter.Equals(AssignedJob.JobType.Receive.ToString()))
                    {
                        if (iterJob.AssignedJobType != AssignedJob.JobType.Receive)
                        {
                            continue;
                        }
                    }
                    else if (this.jobFilter.Equals(AssignedJob.JobType.InventoryCount.ToString()))
                    {
                        if (iterJob.AssignedJobType != AssignedJob.JobType.InventoryCount)
                        {
                            continue;
                        }
                    }
                    else if (this.jobFilter.Equals(AssignedJob.JobType.Unknown.ToString()))
                    {
                        if (iterJob.AssignedJobType != AssignedJob.JobType.Unknown)
                        {
                            continue;
                        }
                    }
                    else
                    {
                        continue;
                    }
                }
                else if (this.jobFilterType.Equals(AssignedJobsPageViewModel.Status))
                {
                    // Status filtering compares the filter text with the wrapper's JobStatus
                    // string exactly.
                    if (this.jobFilter.Equals(jobListViewModel.JobStatus) == false)
                    {
                        continue;
                    }
                }

                // group by if available
                if (this.jobGrouping.Equals(AssignedJobsPageViewModel.None))
                {
                    // Under the None grouping every job that passed the filter lands in the single
                    // group.
                    noGrouping.Add(jobListViewModel);
                }
                else if (this.jobGrouping.Equals(AssignedJobsPageViewModel.JobType))
                {
                    // Only Pick, Receive and InventoryCount jobs are placed; a job of any other
                    // type, such as Unknown, joins no group and is not shown under this grouping.
                    if (iterJob.AssignedJobType == AssignedJob.JobType.Pick)
                    {
                        pickGrouping.Add(jobListViewModel);
                    }
                    else if (iterJob.AssignedJobType == AssignedJob.JobType.Receive)
                    {
                        receiveGrouping.Add(jobListViewModel);
                    }
                    else if (iterJob.AssignedJobType == AssignedJob.JobType.InventoryCount)
                    {
                        countGrouping.Add(jobListViewModel);
                    }
                }
                else if(this.jobGrouping.Equals(AssignedJobsPageViewModel.Status))
                {
                    // Status groups are found by comparing Title with the job's status text, and
                    // are created on first sight. They appear in the order their first job occurs.
                    // For example, statuses In Progress, Overdue, In Progress give two groups: In
                    // Progress with 2 jobs, then Overdue with 1.
                    AssignedJobGroupModel matchingGroup = statusGrouping.FirstOrDefault(x => x.Title.Equals(jobListViewModel.JobStatus));
                    if (matchingGroup != null)
                    {
                        matchingGroup.Add(jobListViewModel);
                    }
                    else
                    {
                        matchingGroup = new AssignedJobGroupModel(jobListViewModel.JobStatus, jobListViewModel.JobStatus);
                        matchingGroup.Add(jobListViewModel);
                        statusGrouping.Add(matchingGroup);
                    }
                }
                else if(this.jobGrouping.Equals(AssignedJobsPageViewModel.DueDate))
                {
                    // Date groups are keyed by ToShortDateString, so the time of day is ignored
                    // and the title follows the current culture. Jobs due at 10:00 and 15:00 on
                    // one day share a group. Groups keep first-occurrence order, not calendar
                    // order.
                    AssignedJobGroupModel matchingGroup = dateGrouping.FirstOrDefault(x => x.Title.Equals(iterJob.DueDate.ToShortDateString()));
                    if (matchingGroup != null)
                    {
                        matchingGroup.Add(jobListViewModel);
                    }
                    else
                    {
                        matchingGroup = new AssignedJobGroupModel(iterJob.DueDate.ToShortDateString(), 
                            iterJob.DueDate.ToShortDateString());
                        matchingGroup.Add(jobListViewModel);
                        dateGrouping.Add(matchingGroup);
                    }
                }

            }

            //sort by if available
            if (String.IsNullOrWhiteSpace(this.jobSorting) == false)
            {
                // Each fixed group is sorted in place with the same comparisons as SortJobGroup.
                if (noGrouping != null)
                {
                    if (this.jobSorting.Equals(AssignedJobsPageViewModel.JobType))
                    {
                        noGrouping.Sort((a, b) => { return a.AssignedJobTypeText.CompareTo(b.AssignedJobTypeText); });
                    }
                    else if (this.jobSorting.Equals(AssignedJobsPageViewModel.Status))
                    {
                        noGrouping.Sort((a, b) => { return a.JobStatus.CompareTo(b.JobStatus); });
                    }
                    else if (this.jobSorting.Equals(AssignedJobsPageViewModel.DueDate))
                    {
                        noGrouping.Sort((a, b) => { return a.Job.DueDate.CompareTo(b.Job.DueDate); });
                    }
                }

                if(pickGrouping != null)
                {
                    if (this.jobSorting.Equals(AssignedJobsPageViewModel.JobType))
                    {
                        pickGrouping.Sort((a, b) => { return a.AssignedJobTypeText.CompareTo(b.AssignedJobTypeText); });
                    }
                    else if (this.jobSorting.Equals(AssignedJobsPageViewModel.Status))
                    {
                        pickGrouping.Sort((a, b) => { return a.JobStatus.CompareTo(b.JobStatus); });
                    }
                    else if (this.jobSorting.Equals(AssignedJobsPageViewModel.DueDate))
                    {
                        pickGrouping.Sort((a, b) => { return a.Job.DueDate.CompareTo(b.Job.DueDate); });
                    }
                }

                if (receiveGrouping != null)
                {
                    if (this.jobSorting.Equals(AssignedJobsPageViewModel.JobType))
                    {
                        receiveGrouping.Sort((a, b) => { return a.AssignedJobTypeText.CompareTo(b.AssignedJobTypeText); });
                    }
                    else if (this.jobSorting.Equals(AssignedJobsPageViewModel.Status))
                    {
                        receiveGrouping.Sort((a, b) => { return a.JobStatus.CompareTo(b.JobStatus); });
                    }
                    else if (this.jobSorting.Equals(AssignedJobsPageViewModel.DueDate))
                    {
                        receiveGrouping.Sort((a, b) => { return a.Job.DueDate.CompareTo(b.Job.DueDate); });
                    }
                }

                if (countGrouping != null)
                {
                    if (this.jobSorting.Equals(AssignedJobsPageViewModel.JobType))
                    {
                        countGrouping.Sort((a, b) => { return a.AssignedJobTypeText.CompareTo(b.AssignedJobTypeText); });
                    }
                    else if (this.jobSorting.Equals(AssignedJobsPageViewModel.Status))
                    {
                        countGrouping.Sort((a, b) => { return a.JobStatus.CompareTo(b.JobStatus); });
                    }
                    else if (this.jobSorting.Equals(AssignedJobsPageViewModel.DueDate))
                    {
                        countGrouping.Sort((a, b) => { return a.Job.DueDate.CompareTo(b.Job.DueDate); });
                    }
                }

                // Dynamic groups are sorted one by one through SortJobGroup.
                if (statusGrouping != null)
                {
                    foreach (AssignedJobGroupModel iterModel in statusGrouping)
                    {
                        this.SortJobGroup(iterModel);
                    }
                }

                if (dateGrouping != null)
                {
                    foreach (AssignedJobGroupModel iterModel in dateGrouping)
                    {
                        this.SortJobGroup(iterModel);
                    }
                }
            }

            // The "All Jobs" group is added even when the filter leaves it empty; the other groups
            // are added only when they hold at least one job.
            if(noGrouping != null  )
            {
                this.AvailableJobs.Add(noGrouping);
            }

            if (pickGrouping != null && pickGrouping.Count > 0)
            {
                this.AvailableJobs.Add(pickGrouping);
            }

            if (receiveGrouping != null && receiveGrouping.Count > 0)
            {
                this.AvailableJobs.Add(receiveGrouping);
            }

            if (countGrouping != null && countGrouping.Count > 0)
            {
                this.AvailableJobs.Add(countGrouping);
            }

            // Groups are added in the order they were created, so the group order shown matches
            // the first-occurrence order from the loop.
            if(statusGrouping != null)
            {
                foreach(AssignedJobGroupModel iterModel in statusGrouping)
                {
                    if(iterModel.Count > 0)
                    {
                        this.AvailableJobs.Add(iterModel);
                    }
                }
            }

            if(dateGrouping != null)
            {
                foreach(AssignedJobGroupModel iterModel in dateGrouping)
                {
                    if (iterModel.Count > 0)
                    {
                        this.AvailableJobs.Add(iterModel);
                    }
                }
            }

            // Raised only after a real rebuild, so the summary always describes the list currently
            // on screen.
            this.RaisePropertyChanged(nameof(this.CurrentFilter));
        }

        /// <summary>
        /// Async void, run by the refresh command and by OnNavigatedTo. Every path that opened the
        /// status dialog publishes CloseStatusDialogEvent before any alert is awaited. After a
        /// caught exception only a log entry is written; the "No response" alert is kept for a null
        /// response without an exception.
        /// </summary>
        private async void RefreshJobs()
        {
            Boolean requestError = false;

            // Cleared before the connection check, so even a refused or failed attempt stops
            // OnNavigatedTo from loading again.
            this.loadJobsOnLoad = false;

            // With no connection, no dialog opens; DisplayConnectionStatus shows the message
            // instead.
            if (this.CanSendNetworkRequest())
            {
                this.ShowDialog("StatusDialog", null);

                // The task is kept in a variable so that its own Exception can be logged next to
                // the caught one.
                Task<BrisaRex.ResponseMessageObjects.UserAssignedJobsResponseMessage> getJobsTask = this.dataCommunicationService.GetAssignedJobs();
                BrisaRex.ResponseMessageObjects.UserAssignedJobsResponseMessage response;
                try
                {
                    response = await getJobsTask;
                }
                catch (Exception e)
                {
                    this.loggingService.LogEvent("AssignedJobsPageViewModel.RefreshJobs", 
                        "Exception occured during task execution of sending get assigned jobs request. caught exception: " + e.Message + 
                        " task exception: " + getJobsTask.Exception?.Message, 
                        (int)System.Diagnostics.TraceLevel.Error);
                    response = null;
                    requestError = true;
                }

                if (response != null)
                {
                    if (response.Error == false)
                    {
                        // An empty list is handled here rather than in UpdateShownJobs, which
                        // returns early on an empty source and would leave the old jobs on screen.
                        // nextJob and the execution message are cleared as well.
                        if (response.Jobs.Count() == 0)
                        {
                            this.availableJobs = response.Jobs;
                            this.nextJob = null;
                            this.AvailableJobs.Clear();
                            this.AvailableTasks.Clear();
                            this.SelectedJob = null;
                            this.ShowJobExecutionMessage = false;
                            this.RaisePropertyChanged(nameof(this.SelectedJob));
                            this.RaisePropertyChanged(nameof(this.ShowJobExecutionMessage));
                            this.eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();
                            await this.ShowAlertDialog("No Assigned Jobs", "You currently have no assigned jobs.",
                                "OK");
                        }
                        else
                        {
                            // When users may choose, the server order is kept and nextJob is left
                            // as it was.
                            if (this.configurationService.CompanyConfiguration.AssignedJobsConfiguration.UserCanSelectJob)
                            {
                                this.availableJobs = response.Jobs;
                            }
                            else
                            {
                                // Ascending priority, with 0 treated as unprioritised: nextJob is
                                // the first job with Priority above 0. For example, priorities 0,
                                // 3, 1 are ordered 0, 1, 3 and nextJob is the priority-1 job. If
                                // all are 0, OrderBy's stable sort makes nextJob the first job the
                                // server sent.
                                this.availableJobs = response.Jobs.OrderBy(x => x.Priority);

                                if (this.availableJobs.Any(x => x.Priority > 0))
                                {
                                    foreach (AssignedJob iterJob in this.availableJobs)
                                    {
                                        if (iterJob.Priority > 0)
                                        {
                                            this.nextJob = iterJob;
                                            break;
                                        }
                                    }
                                }
                                else
                                {
                                    this.nextJob = this.availableJobs.First();
                                }

                                this.ShowJobExecutionMessage = true;
                                // Identifies the next job by InternalID only.
                                this.JobExecutionMessage = "Next Job To Execute: " + nextJob.InternalID;

                                this.RaisePropertyChanged(nameof(this.ShowJobExecutionMessage));
                                this.RaisePropertyChanged(nameof(this.JobExecutionMessage));
                            }

                            // Rebuilt with the filters already applied, so a refresh keeps the
                            // user's filter, grouping and sort.
                            this.UpdateShownJobs();
                            this.eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();
                        }
                    }
                    else
                    {
                        // The server answered but flagged an error; the response goes to
                        // ShowErrorDialog for display.
                        this.eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();
                        await this.ShowErrorDialog("Request Error", "Error occurred when retrieving assigned jobs for user.", response);
                    }
                }
                else
                {
                    this.eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();

                    // Shown only when the null response did not come from a caught exception.
                    if(requestError == false)
                    {
                        await this.ShowAlertDialog("Request Error", "No response received from server when retrieving assigned jobs for user.",
                            "OK");
                    }
                }

            }
            else
            {
                this.DisplayConnectionStatus("Failed to retrieve assigned jobs for user");
            }
        }

        /// <summary>
        /// Starts every task of the selected job. The alert covers direct calls such as the one
        /// from ServerReconnect, which bypass the command's CanExecute check.
        /// </summary>
        private async void StartJob()
        {
            if(this.SelectedJob != null)
            {
                this.StartTasks(true);
            }
            else
            {
                await this.ShowAlertDialog("Job Required", "A job must be selected to proceed.", "OK");
            }
        }

        /// <summary>
        /// Collects the tasks to start (all tasks, or only the checked ones), then branches on the
        /// job type. Each branch loads its data, reports the loaded tasks as in progress when a
        /// connection exists, closes the status dialog and navigates with "SelectedJobAndTasks" set
        /// to the job's InternalID and the task list. A job type with no case does nothing.
        /// </summary>
        private async void StartTasks(Boolean allTasks)
        {
            Boolean taskError = false;
            List<AssignedTask> selectedTasks = new List<AssignedTask>();
            List<AssignedTaskStatus> taskStatuses = new List<AssignedTaskStatus>();
            Prism.Navigation.NavigationParameters navigationParameters = new Prism.Navigation.NavigationParameters();

            if (this.SelectedJob != null)
            {
                if(allTasks == false)
                {
                    // Checked only for a partial start, so an empty selection stops before any
                    // dialog opens or any request is sent.
                    if (this.AvailableTasks.Any(x => x.IsSelected) == false)
                    {
                        await this.ShowAlertDialog("Tasks Required", "At least one task from the selected job must be selected to proceed.",
                            "OK");
                        return;
                    }
                }

                // Tasks come from AvailableTasks, which the SelectedJob setter built from this
                // same job.
                foreach (AssignedTaskListViewModel iterTaskModel in this.AvailableTasks)
                {
                    if (allTasks == false)
                    {
                        if (iterTaskModel.IsSelected == true)
                        {
                            selectedTasks.Add(iterTaskModel.Task);
                        }
                    }
                    else
                    {
                        selectedTasks.Add(iterTaskModel.Task);
                    }
                }

                switch (this.SelectedJob.Job.AssignedJobType)
                {
                    case AssignedJob.JobType.Pick:
                        {
                            // One order load request per task, built from the task's order
                            // information.
                            List<OrderLoadRequestData> ordersToPick = new List<OrderLoadRequestData>();

                            foreach (AssignedTask iterTask in selectedTasks)
                            {
                                ordersToPick.Add(new OrderLoadRequestData(iterTask.TaskOrderInformation.InternalId,
                                    iterTask.TaskOrderInformation.OrderNumber, iterTask.TaskOrderInformation.OrderType,
                                    iterTask.TaskOrderInformation.SalesSystemExtraData));
                            }

                            // In tote mode no order load, status update or status dialog happens
                            // here; the tote page receives the raw request list together with the
                            // job and tasks.
                            if (this.configurationService.CompanyConfiguration.AssignedJobsConfiguration.AssignedPickingByTote)
                            {
                                navigationParameters.Add("SelectedJobAndTasks", 
                                    new ValueTuple<int, List<AssignedTask>>(this.SelectedJob.Job.InternalID, selectedTasks));
                                navigationParameters.Add("OrdersToPick", ordersToPick);

                                await this.NavigateToNewPage("AssignedPickTotePage", navigationParameters);
                            }
                            else
                            {
                                this.ShowDialog("StatusDialog", null);

                                // Returns loaded orders, their item locations and license plates
                                // as a tuple; an empty order list means none of the selected
                                // orders could be loaded.
                                var respTuple = await Common.PickingWorkflowCommon.LoadOrdersToPick(ordersToPick, this.configurationService, this.dataCommunicationService, this.pageDialogService, this.loggingService);
                                List<BrisaRex.DataObjects.PickableOrder> orders = respTuple.Item1;
                                List<BrisaRex.DataObjects.Location> inventoryData = respTuple.Item2;
                                IEnumerable<BrisaRex.DataObjects.LicensePlate> licensePlates = respTuple.Item3;

                                if (orders.Count > 0)
                                {
                                    // generate list of assigned task statuses
                                    foreach (BrisaRex.DataObjects.PickableOrder iterOrder in orders)
                                    {
                                        // Loaded orders are mapped back to tasks by order
                                        // InternalId. Tasks whose orders failed to load get no
                                        // status entry, yet they are still passed on in
                                        // SelectedJobAndTasks.
                                        AssignedTask tempTask = selectedTasks.FirstOrDefault(x => x.TaskOrderInformation.InternalId == iterOrder.InternalId);

                                        if (tempTask != null)
                                        {
                                            taskStatuses.Add(new AssignedTaskStatus { TaskID = tempTask.InternalID, InProgress = true, IsLoaded = true });
                                        }
                                    }

                                    // only send update assigned job message if connected to server
                                    if (this.CanSendNetworkRequest())
                                    {
                                        // Published as a device status event so the status dialog
                                        // can show progress text.
                                        this.eventAggregator.GetEvent<DeviceStatusMessageEvent>().Publish(new DeviceStatusMessage { Message = "Updating job and task statuses" });
                                        // A failure here is only logged; navigation to the picking
                                        // page goes ahead either way, and the awaited response is
                                        // not inspected.
                                        Task<BrisaRex.ResponseMessageObjects.ResponseMessage> updateJobTask = this.dataCommunicationService.UpdateAssignedJobStatus(this.SelectedJob.Job.InternalID, true, true, taskStatuses);
                                        try
                                        {
                                            await updateJobTask;
                                        }
                                        catch (Exception e)
                                        {
                                            this.loggingService.LogEvent("AssignedJobsPageViewModel.StartTasks", 
                                                "Exception occured during task execution of sending update assigned job status message. caught exception: " + e.Message + 
                                                " task exception: " + updateJobTask.Exception?.Message, (int)System.Diagnostics.TraceLevel.Error);
                                        }
                                    }

                                    // Closed before navigating so the dialog does not stay over
                                    // the next page.
                                    this.eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();
                                    // These keys must match what the picking page reads from its
                                    // navigation parameters.
                                    navigationParameters.Add("SelectedJobAndTasks", 
                                        new ValueTuple<int, List<AssignedTask>>(this.SelectedJob.Job.InternalID, selectedTasks));
                                    navigationParameters.Add("ItemLocations", inventoryData);
                                    navigationParameters.Add("OrdersToPick", orders);
                                    navigationParameters.Add("LicensePlatesToPickFrom", licensePlates);
                                    await this.NavigateToNewPage("OrderItemPickingPage", navigationParameters);
                                }
                                else
                                {
                                    this.eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();
                                    await this.ShowAlertDialog("Order Load Error",
                                        "Unable to proceed with any of the selected orders for picking.", "OK");
                                }

                            }
                        }
                        break;
                    case AssignedJob.JobType.Receive:
                        {
                            // Set only by the to-bin choice, and copied into each receive request
                            // so inventory locations are loaded with the orders.
                            Boolean loadInventoryData = false;
                            Dictionary<String, String> menuItems = new Dictionary<String, String>();
                            // Maps display text to page name. Dictionary.Add throws if two
                            // workflow items share the same display text.
                            foreach (BrisaRex.ConfigurationObjects.WorkflowMenuItem iterItem in this.configurationService.UserConfiguration.AvailableWorkflows.ReceivingWorkflowMenus)
                            {
                                menuItems.Add(iterItem.DisplayText, iterItem.PageName);
                            }

                            // With one menu item the user is not asked. A page name other than the
                            // two handled ones adds no operation parameters, but loading and
                            // navigation still go on.
                            if (menuItems.Count == 1)
                            {
                                // receiving menu only has one item, so use that operation
                                if (menuItems.First().Value == "Receive to Bin") // receive to bin
                                {
                                    navigationParameters.Add("PickingOperation", ApplicationCommon.OrderPickingOperation.MultiOrder);
                                    navigationParameters.Add("ReceivingOperation", ApplicationCommon.ReceivingOperation.ToBin);
                                    loadInventoryData = true;
                                }
                                else if(menuItems.First().Value == "Receive to Staging") // receive to staging
                                {
                                    navigationParameters.Add("PickingOperation", ApplicationCommon.OrderPickingOperation.MultiOrder);
                                    navigationParameters.Add("ReceivingOperation", ApplicationCommon.ReceivingOperation.ToStaging);
                                }
                            }
                            else
                            {

                                // The action sheet lists the display texts; Cancel, a blank result
                                // or an unhandled page name returns before anything is loaded.
                                String result = await this.ShowActionSheetDialog(
                                   "Receiving Operation", "Cancel", null,
                                   menuItems.Keys.ToArray());

                                if (String.IsNullOrWhiteSpace(result) == false && menuItems.TryGetValue(result, out String pageName))
                                {
                                    if (pageName == "Receive to Bin" ) // receive to bin
                                    {
                                        navigationParameters.Add("PickingOperation", ApplicationCommon.OrderPickingOperation.MultiOrder);
                                        navigationParameters.Add("ReceivingOperation", ApplicationCommon.ReceivingOperation.ToBin);
                                        loadInventoryData = true;
                                    }
                                    else if (pageName == "Receive to Staging") // receive to staging
                                    {
                                        navigationParameters.Add("PickingOperation", ApplicationCommon.OrderPickingOperation.MultiOrder);
                                        navigationParameters.Add("ReceivingOperation", ApplicationCommon.ReceivingOperation.ToStaging);
                                    }
                                    else
                                    {
                                        return;
                                    }
                                }
                                else
                                {
                                    return;
                                }
                            }

                            // One order load request per selected task, each carrying the
                            // loadInventoryData flag chosen above.
                            List<BrisaRex.DataObjects.OrderLoadRequestData> ordersToReceive = new List<BrisaRex.DataObjects.OrderLoadRequestData>();

                            foreach (AssignedTask iterTask in selectedTasks)
                            {
                                OrderLoadRequestData orderRequest = new OrderLoadRequestData(iterTask.TaskOrderInformation.InternalId,
                                    iterTask.TaskOrderInformation.OrderNumber, iterTask.TaskOrderInformation.OrderType, iterTask.TaskOrderInformation.SalesSystemExtraData);
                                orderRequest.LoadInventoryData = loadInventoryData;

                                ordersToReceive.Add(orderRequest);
                            }

                            this.ShowDialog("StatusDialog", null);

                            // Returns the receivable orders and, when requested, their inventory
                            // locations; an empty order list means nothing could be loaded.
                            var respTuple = await Common.ReceivingWorkflowCommon.LoadOrdersToReceive(ordersToReceive, this.configurationService,
                                this.dataCommunicationService, this.pageDialogService, this.eventAggregator, this.loggingService);
                            List<BrisaRex.DataObjects.ReceivableOrder> receivableOrders = respTuple.Item1;
                            List<BrisaRex.DataObjects.Location> receivingInventoryData = respTuple.Item2;

                            if (receivableOrders.Count > 0)
                            {
                                // generate list of assigned task statuses
                                foreach (BrisaRex.DataObjects.ReceivableOrder iterOrder in receivableOrders)
                                {
                                    // Tasks are matched to loaded orders by order InternalId, the
                                    // same way as in the picking branch.
                                    AssignedTask tempTask = selectedTasks.FirstOrDefault(x => x.TaskOrderInformation.InternalId == iterOrder.InternalId);

                                    if (tempTask != null)
                                    {
                                        taskStatuses.Add(new AssignedTaskStatus { TaskID = tempTask.InternalID, InProgress = true, IsLoaded = true });
                                    }
                                }

                                // only send update assigned job message if connected to server
                                if (this.CanSendNetworkRequest())
                                {
                                    this.eventAggregator.GetEvent<DeviceStatusMessageEvent>().Publish(new DeviceStatusMessage { Message = "Updating job and task statuses" });
                                    Task<BrisaRex.ResponseMessageObjects.ResponseMessage> updateJobTask = this.dataCommunicationService.UpdateAssignedJobStatus(this.SelectedJob.Job.InternalID, true, true, taskStatuses);
                                    try
                                    {
                                        await updateJobTask;
                                    }
                                    catch (Exception e)
                                    {
                                        this.loggingService.LogEvent("AssignedJobsPageViewModel.StartTasks",
                                            "Exception occured during task execution of sending update assigned job status message. caught exception: " + e.Message +
                                            " task exception: " + updateJobTask.Exception?.Message, (int)System.Diagnostics.TraceLevel.Error);
                                    }
                                }

                                this.eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();

                                // navigate to page to receive order items
                                navigationParameters.Add("SelectedJobAndTasks", 
                                    new ValueTuple<int, List<AssignedTask>>(this.SelectedJob.Job.InternalID, selectedTasks));
                                navigationParameters.Add("ItemLocations", receivingInventoryData);
                                navigationParameters.Add("ReceivableOrdersToReceive", receivableOrders);
                                // Taken from the company license plate configuration so the
                                // receiving page starts with that default.
                                navigationParameters.Add("DefaultIsPickableForLP", 
                                    this.configurationService.CompanyConfiguration.LicensePlateConfiguration.DefaultIsPickableFlag);
                                await this.NavigateToNewPage("OrderItemReceivingPage", navigationParameters);
                            }
                            else
                            {
                                this.eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();
                                await this.ShowAlertDialog("Order Load Error", 
                                    "Unable to proceed with any of the selected orders for receiving.", "OK");
                            }
                        }
                        break;
                    case AssignedJob.JobType.InventoryCount:
                        {
                            // Exactly one count task is required. For StartJob that means the job
                            // must have a single task, which is what CanExecuteStartJobCommand
                            // checks through TaskCount.
                            if (selectedTasks.Count != 1)
                            {
                                await this.ShowAlertDialog("Count Load Error", "Only one count can be selected!", 
                                    "OK");
                                return;
                            }

                            AssignedTask assignedTask = selectedTasks[0];

                            // The request carries only the identifiers taken from the task's count
                            // information.
                            List<CountInformation> countData = new List<CountInformation>();
                            countData.Add(new CountInformation
                            {
                                InternalId = assignedTask.TaskCountInformation.InternalId,
                                TransactionNumber = assignedTask.TaskCountInformation.TransactionNumber,
                                LocationId = assignedTask.TaskCountInformation.LocationId
                            });

                            this.ShowDialog("StatusDialog", null);

                            // The task is kept so that its own Exception can be logged if awaiting
                            // it throws.
                            Task<BrisaRex.ResponseMessageObjects.InventoryCountResponseMessage> getInventoryCountTask = this.dataCommunicationService.GetInventoryCountDataAsync(countData);

                            BrisaRex.ResponseMessageObjects.InventoryCountResponseMessage countResponse;
                            try
                            {
                                countResponse = await getInventoryCountTask;
                            }
                            catch (Exception e)
                            {
                                this.loggingService.LogEvent("AssignedJobsPageViewModel.StartTasks",
                                    "Exception occured during task execution of loading inventory count request. caught exception: " + e.Message +
                                    " task exception: " + getInventoryCountTask.Exception?.Message, (int)System.Diagnostics.TraceLevel.Error);
                                countResponse = null;
                                taskError = true;
                            }

                            if (countResponse != null)
                            {
                                if (countResponse.Error == false)
                                {
                                    // Only the single count task is reported, and only after the
                                    // count data loaded without error.
                                    taskStatuses.Add(new AssignedTaskStatus { TaskID = assignedTask.InternalID, InProgress = true, IsLoaded = true });

                                    // only send update assigned job message if connected to server
                                    if (this.CanSendNetworkRequest())
                                    {
                                        this.eventAggregator.GetEvent<DeviceStatusMessageEvent>().Publish(new DeviceStatusMessage { Message = "Updating job and task statuses" });
                                        Task<BrisaRex.ResponseMessageObjects.ResponseMessage> updateJobTask = this.dataCommunicationService.UpdateAssignedJobStatus(this.SelectedJob.Job.InternalID, true, true, taskStatuses);
                                        try
                                        {
                                            await updateJobTask;
                                        }
                                        catch (Exception e)
                                        {
                                            this.loggingService.LogEvent("AssignedJobsPageViewModel.StartTasks",
                                                "Exception occured during task execution of sending update assigned job status message. caught exception: " + e.Message +
                                                " task exception: " + updateJobTask.Exception?.Message, (int)System.Diagnostics.TraceLevel.Error);
                                        }
                                    }

                                    this.eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();

                                    // Only the first returned count is used, matching the single
                                    // request sent.
                                    BrisaRex.DataObjects.InventoryCount countData2 = countResponse.InventoryCounts.First();

                                    navigationParameters.Add("CountJob", countData2);
                                    // Replaces the shared static queue before entering the count
                                    // workflow, so any validations still queued from an earlier
                                    // count are dropped.
                                    CountWorkflowCommon.QueuedInventoryNumberValidations = new Queue<BrisaRex.RequestMessageObjects.ValidateInventoryNumberRequestMessage>();
                                    navigationParameters.Add("SelectedJobAndTasks", 
                                        new ValueTuple<int, List<AssignedTask>>(this.SelectedJob.Job.InternalID, selectedTasks));
                                    await this.NavigateToNewPage("InventoryCountBinPage", navigationParameters);
                                }
                                else
                                {
                                    this.eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();
                                    await this.ShowErrorDialog("Request Error", "Error occurred sending load inventory count request.", countResponse);
                                }
                            }
                            else
                            {
                                this.eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();

                                // As in RefreshJobs, the alert is skipped when the null result
                                // came from a caught exception that was already logged.
                                if(taskError == false)
                                {
                                    await this.ShowAlertDialog("Request Error", "No response received from load inventory count request.",
                                        "OK");
                                }
                            }
                        }
                        break;
                }
            }
            else
            {
                await this.ShowAlertDialog("Task Required", "A job along with at least one task must be selected to proceed.", "OK");
            }

        }

        /// <summary>
        /// Reruns the remembered action once and resets the field to None; None, or any other
        /// value, does nothing.
        /// </summary>
        private void ServerReconnect()
        {
            switch (this.lastServerOperation)
            {
                case ServerOperation.JobLoad:
                    this.StartJob();
                    this.lastServerOperation = ServerOperation.None;
                    break;
                case ServerOperation.TaskLoad:
                    this.StartTasks(false);
                    this.lastServerOperation = ServerOperation.None;
                    break;
            }
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Subscribes ServerReconnect only when the navigation parameters contain ForwardNav or
        /// BackNav. The token is queued in ApplicationCommon.ViewModelEventSubscriptionTokens
        /// instead of being kept by this view model.
        /// </summary>
        public override void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);

            if (parameters.ContainsKey("ForwardNav") || parameters.ContainsKey("BackNav"))
            {
                ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(this.eventAggregator.GetEvent<ServerReconnectEvent>().Subscribe(this.ServerReconnect));
            }


            // Loads only on the first navigation to this instance; RefreshJobs clears the flag on
            // its first run.
            if (this.loadJobsOnLoad == true)
            {
                this.RefreshJobs();
            }
        }

        #endregion
    }
}
