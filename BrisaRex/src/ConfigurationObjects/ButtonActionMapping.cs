/*
 * Defines the three recognised button actions as string constants and pairs one of them with
 * trigger text in each ButtonActionMapping instance. Static helpers return a fixed description per
 * action and the list of all actions; GeneralConfiguration stores these mappings and round-trips
 * them through XML.
 */
using System.Collections.Generic;
using System.Linq;

namespace BrisaRex.ConfigurationObjects
{
	public class ButtonActionMapping
	{
		public ButtonActionMapping()
		{

		}

		#region "Defined button actions"
		public const string ButtonActionSubmit = "Submit";
		public const string ButtonActionCancel = "Cancel";
		public const string ButtonActionComplete = "Complete";
		#endregion

		#region "Properties"
		public string ButtonAction { get; set; }
		public string TriggerText { get; set; }
		#endregion


		/// <summary>
		/// Matching is exact and case-sensitive on the constant values; any other string, including
		/// null, falls to the default branch and yields an empty string.
		/// </summary>
		public static string GetButtonActionDescriptionText(string buttonAction)
		{
			switch (buttonAction)
			{
				case ButtonActionSubmit:
					return "The submit action is used when data is being submitted to the VALNETIA server.";

				case ButtonActionCancel:
					return "The cancel action is used when navigating away from the active page.";

				case ButtonActionComplete:
					return "The complete action is used when completing the workflow on the active page.";
				default:
					return "";
			}
		}


		#region "Lists"
		/// <summary>
		/// Builds a fresh list on every call, ordered Submit, Cancel, Complete, so a caller may
		/// change the result without affecting later calls.
		/// </summary>
		public static List<string> GetButtonActionList()
		{
			var buttonMenuItemActions = new List<string>();
			buttonMenuItemActions.Add(ButtonActionSubmit);
			buttonMenuItemActions.Add(ButtonActionCancel);
			buttonMenuItemActions.Add(ButtonActionComplete);

			return buttonMenuItemActions;
		}
		#endregion

	}
}
