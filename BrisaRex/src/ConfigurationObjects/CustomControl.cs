/*
 * Describes a configurable UI control through plain settable properties with no logic: its ID, its
 * ControlType kind, its page, the linked custom field ID and its label options.
 */
namespace BrisaRex.ConfigurationObjects
{
	public class CustomControl
	{
		public CustomControl()
		{

		}

		public int ID { get; set; }

		public ControlType ControlType { get; set; }

		public string Page { get; set; }

		public int CustomFieldID { get; set; }

		public string LabelText { get; set; }

		public bool UseFieldNameAsLabel { get; set; }

		public bool ShowFieldOnOrderItemPage { get; set; }
	}

	public enum ControlType
	{
		Entry,
		Label,
		CheckBox,
		Switch,
		DropDown
	}
}
