using MisaVio.DataTemplates;
using MisaVio.Models;
using MisaVio.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace MisaVio.Views
{
    /// <summary>
    /// Code behind for <see cref="AssignedJobsPage"/>
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AssignedJobsPage
    {
        /// <summary>
        /// Basic constructor to initialize components and event handlers.
        /// </summary>
        public AssignedJobsPage()
        {
            InitializeComponent();

            // The handler is attached after InitializeComponent, because the list view field is
            // null until then.
            AvailableJobsListView.ItemSelected += AvailableJobsListView_ItemSelected;
        }

        /// <summary>
        /// Override for OnBackButtonPressed which executes the back command.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            (BindingContext as ViewModelBase).BackCommand.Execute();
            // Returning true stops the platform from popping the page, so BackCommand alone
            // decides navigation.
            return true;
        }

        /// <summary>
        /// Determine which <see cref="DataTemplate"/> to use as the <see cref="AvailableTasksListView"/>s item template.
        /// </summary>
        /// <param name="sender">The sender <see cref="object"/>.</param>
        /// <param name="e">The <see cref="SelectedItemChangedEventArgs"/>.</param>
        private void AvailableJobsListView_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            // ItemSelected also fires when the selection is cleared, so a null item leaves the
            // current task template in place.
            if (AvailableJobsListView.SelectedItem != null)
            {
                var job = (AvailableJobsListView.SelectedItem as AssignedJobListViewModel).Job;

                // Job types not listed here leave the previous job's template in place.
                switch (job.AssignedJobType)
                {
                    case BrisaRex.DataObjects.AssignedJob.JobType.Receive:
                    case BrisaRex.DataObjects.AssignedJob.JobType.Delivery:
                        // Receiving and Delivery jobs share the order task cell; the template must
                        // be set before the tasks bound to AvailableTasks render.
                        AvailableTasksListView.ItemTemplate = new DataTemplate(typeof(AssignedOrderTaskCell));
                        break;
                    case BrisaRex.DataObjects.AssignedJob.JobType.CycleCount:
                        AvailableTasksListView.ItemTemplate = new DataTemplate(typeof(AssignedCountTaskCell));
                        break;
                }
            }
        }
    }
}
