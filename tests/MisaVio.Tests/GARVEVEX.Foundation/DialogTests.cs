/*
 * Checks the dialog classes against the test dialog service, which the constructor registers again
 * for each test because xunit creates a new class instance per test. The first test shows one
 * dialog of each kind and reads from the callbacks, in order, the answers the test service gives.
 * The other tests check pick-list ordering with Cancel last and how MessageData fills the
 * message's format arguments.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using GARVEVEX.Foundation.Ui.Dialogs;
using GARVEVEX.Foundation.Ui.Dialogs.Test;
using Xunit;

namespace MisaVio.Tests.GARVEVEXFoundation
{
    [Collection("FoundationCore")]
    public class DialogTests
    {
        public DialogTests() => TestDialogRegistrar.RegisterServices();

        [Fact]
        public async Task TheDialogServiceShowsAndAnswersEachDialogKind()
        {
            var answers = new List<string>();
            // OnOk receives the results; with the one option added below, the expected answer is
            // "input 1".
            var input = new InputDialog { OnOk = r => answers.Add("input " + r.Count) };
            input.Options.Add(new InputDialog.Option("Common_OK"));
            var list = new PopupListDialog { Title = "Dialog test list" };
            list.AddOption("A", () => answers.Add("A")).AddOption("B", () => answers.Add("B"));

            new ErrorDialog { Message = "Common_FileNotFound", OnOk = () => answers.Add("error") }.Show();
            new ConfirmationDialog { OnConfirm = ok => answers.Add("confirm " + ok) }.Show();
            new YesNoCancelDialog { OnYes = () => answers.Add("yes") }.Show();
            input.Show();
            list.Show();
            // The list is shown twice, and the expected answers show the first show picking A and
            // the second picking B.
            list.Show();
            // Toast takes no callback and adds nothing to the answers.
            new Toast("Common_OK").Show();
            // The typed list returns the picked item itself; 7, the first item, is expected.
            var picked = await new TypedPopupListDialog<int>(i => "Item " + i, new[] { 7, 8 }) { Title = "Dialog test typed" }.ShowAndReturn();

            // The answers follow the order of the Show calls; the dialogs shown without a callback
            // add no entry.
            Assert.Equal(new[] { "error", "confirm True", "yes", "input 1", "A", "B" }, answers);
            Assert.Equal(7, picked);
        }

        [Fact]
        public void PickListShowsEntriesSortedWithCancelLastAndATapRunsTheAction()
        {
            var tapped = "";
            var list = new PopupListDialog { OnCancel = () => tapped = "cancel" };
            list.AddRawOption("pear", () => tapped = "pear");
            list.AddRawOption("apple", () => tapped = "apple");

            // Entries are sorted by text whatever order they were added in, with Cancel appended
            // last, so the first entry runs apple's action, not pear's.
            var shown = list.EntriesForDisplay;
            shown[0].Action();

            Assert.Equal(new[] { "apple", "pear", "Cancel" }, shown.Select(e => e.LocalizedText));
            Assert.Equal("apple", tapped);
        }

        [Fact]
        public void MessageDataGivesTheFormatArgumentsOfTheMessage()
        {
            // MessageData may be a single value or a list of strings; either one fills {0}.
            Assert.Equal("Hello Ann", new AlertDialog { Message = "App_Hello", MessageData = "Ann" }.BuildMessage(false));
            Assert.Equal("Hello Bo", new AlertDialog { Message = "App_Hello", MessageData = new List<string> { "Bo" } }.BuildMessage(false));
        }

        [Fact]
        public void AnArrayOfNumbersAsMessageDataGivesTheFormatArguments()
        {
            // An int array works as well: 5 fills {0}, giving "Hello 5".
            Assert.Equal("Hello 5", new AlertDialog { Message = "App_Hello", MessageData = new[] { 5 } }.BuildMessage(false));
        }
    }
}
