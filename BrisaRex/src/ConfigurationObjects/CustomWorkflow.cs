/*
 * Names a workflow and its page and carries its menu items; the constructor creates an empty
 * MenuItems list so callers can add items without a null check.
 */
using System.Collections.Generic;

namespace BrisaRex.ConfigurationObjects
{
	public class CustomWorkflow
	{
		public CustomWorkflow()
		{
			this.MenuItems = new System.Collections.Generic.List<WorkflowMenuItem>();
        }

		public string WorkflowName { get; set; }

        public string PageName { get; set; }

        public List<WorkflowMenuItem> MenuItems { get; set; }
	}


}
