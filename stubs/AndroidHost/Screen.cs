// Stands in for the Android screen and the Xamarin.Forms renderers: shows the current page as text
// and turns the user's commands into what a touch, the keyboard, the back key or the scanner do.
//
// Commands (one a line; names match an AutomationId, a button's or toolbar item's text, an icon-only
// toolbar item's icon file name without its extension, or the name shown in brackets; a quoted name,
// "Scan or Enter Lot Number", stands for the whole text):
//   tap [n] <name>           tap a button, image button, toolbar item or tappable text (e.g. an expander header)
//                            (with n: the button in list row n by its text, or the only one in the row)
//   type <entry> <text>      type text into an entry, editor or search bar and press Enter (Completed)
//   toggle [n] [name]        flip a switch or check box (with n: the one in list row n, by its AutomationId,
//                            or the only one in the row)
//   select <picker> <item>   choose a picker item by its text or its number
//   pick <n>                 tap list row n (numbers as shown)
//   hold <n> <action>        long-press list row n and choose one of its context actions (shown as {hold: …})
//   answer <button>          answer the open alert, action sheet or dialog (for a prompt: the text, or Cancel)
//   scan <data> [symbology]  scan a barcode with the device's scanner (or the open camera scan)
//   back                     press the back key
//   wait [seconds]           let the app work for a while (default 2 s)
//   sleep / resume           leave the app (the activity pauses, the app sleeps) / come back to it
//   show                     show the screen again
//   quit                     end the run
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using Android.Content;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace AndroidHost
{
    /// <summary>
    /// Host drives it: Attach once when the app starts, Update after every round of the main queue,
    /// Print to show the screen, and Execute for each command. Every command renders the screen
    /// again to rebuild its targets, so names and row numbers resolve against the screen as it is
    /// now, which matches the last print only if nothing has changed since.
    /// </summary>
    public class Screen
    {
        private readonly TextWriter output;
        /// <summary>
        /// Alerts, action sheets and prompts in the order the pages sent them. Only the first is
        /// shown and answered, and Answer or Back removes it once its result is set.
        /// </summary>
        private readonly List<object> openAlerts = new List<object>();
        /// <summary>
        /// Toast and snackbar texts gathered between prints. Print writes each one once and then
        /// clears the list.
        /// </summary>
        private readonly List<string> notices = new List<string>();
        /// <summary>
        /// Marks the input views that already have a focus handler. Update runs on every round of
        /// the queue and would otherwise subscribe the same view again each time. The keys are
        /// weak, so views from pages that are gone can still be collected.
        /// </summary>
        private readonly ConditionalWeakTable<VisualElement, object> focusHandled = new ConditionalWeakTable<VisualElement, object>();
        /// <summary>
        /// A collection view's row view for each item, built once from the template and reused.
        /// This keeps the view that Render reads and the view a command touches the same, so their
        /// controls keep their state. The key is the item object itself.
        /// </summary>
        private readonly ConditionalWeakTable<object, View> rowViews = new ConditionalWeakTable<object, View>();
        /// <summary>
        /// The inner page that was last sent Appearing. Update compares it with the page now shown,
        /// so each change sends one Disappearing and one Appearing.
        /// </summary>
        private Page shownPage;

        /// <summary>A thing on the screen a command can reach.</summary>
        private class Target
        {
            /// <summary>
            /// Commands match this name. For a list row it is the row number as text.
            /// </summary>
            public string Name;
            /// <summary>
            /// The control itself, or, for a list row, the ListView or CollectionView that holds
            /// the row.
            /// </summary>
            public object Element;
            /// <summary>
            /// The item a list row shows. It is null for controls outside rows, and Find, Pick and
            /// RowControl use that to tell the two kinds apart.
            /// </summary>
            public object Row;
            /// <summary>
            /// Group index, used only for rows of a grouped ListView. Collection view rows keep -1
            /// even when the view is grouped, so they are found again through Row instead.
            /// </summary>
            public int Group = -1;
            /// <summary>
            /// The row's position within its group, or within the whole list when it has no group.
            /// </summary>
            public int Index;
        }

        public Screen(TextWriter output)
        {
            this.output = output;
        }

        /// <summary>
        /// An alert, action sheet, prompt or dialog is open: the app waits for the user.
        /// </summary>
        public bool WaitsForUser => openAlerts.Count > 0 || Top() is Prism.Services.Dialogs.DialogPage;

        /// <summary>
        /// Listens as the platform does for the alerts the pages send and for the notices shown.
        /// </summary>
        public void Attach()
        {
            // These handlers only record an alert. The code that awaits it goes on only after
            // Answer or Back sets its result.
            MessagingCenter.Subscribe<Page, AlertArguments>(this, Page.AlertSignalName, (page, args) => openAlerts.Add(args));
            MessagingCenter.Subscribe<Page, ActionSheetArguments>(this, Page.ActionSheetSignalName, (page, args) => openAlerts.Add(args));
            MessagingCenter.Subscribe<Page, PromptArguments>(this, Page.PromptSignalName, (page, args) => openAlerts.Add(args));
            // The texts are printed ahead of the page on the next Print.
            Android.Widget.Toast.Shown += (sender, text) => notices.Add("toast: " + text);
            Google.Android.Material.Snackbar.Snackbar.Shown += (sender, text) => notices.Add("snackbar: " + text);
        }

        #region The pages

        /// <summary>The top page: the last modal page, else the main page.</summary>
        private static Page Top()
        {
            // There is no application or main page before the app has set one up. Callers treat
            // null as "(no page)".
            Page main = Application.Current?.MainPage;
            if (main == null)
            {
                return null;
            }
            var modals = main.Navigation.ModalStack;
            // The most recently pushed modal is last. For example, with two modals open, modals[1]
            // is on top.
            return modals.Count > 0 ? modals[modals.Count - 1] : main;
        }

        /// <summary>The page the user sees inside a container page.</summary>
        private static Page Inner(Page page)
        {
            // Unwraps nested containers one level at a time. For example, a FlyoutPage whose
            // Detail is a NavigationPage showing page X gives X. A flyout always resolves to its
            // Detail, never to its Flyout, and a container with no current page stands for itself.
            switch (page)
            {
                case NavigationPage navigationPage:
                    return navigationPage.CurrentPage == null ? page : Inner(navigationPage.CurrentPage);
                case TabbedPage tabbedPage:
                    return tabbedPage.CurrentPage == null ? page : Inner(tabbedPage.CurrentPage);
                case FlyoutPage flyoutPage:
                    return Inner(flyoutPage.Detail);
                default:
                    return page;
            }
        }

        /// <summary>
        /// Gives the main page, then each modal page. For any of these that is a NavigationPage,
        /// the pages on its stack follow it. The children of a tabbed or flyout root are not
        /// listed.
        /// </summary>
        private static IEnumerable<Page> AllPages()
        {
            Page main = Application.Current?.MainPage;
            if (main == null)
            {
                yield break;
            }
            foreach (Page root in new[] { main }.Concat(main.Navigation.ModalStack))
            {
                yield return root;
                if (root is NavigationPage navigationPage)
                {
                    foreach (Page page in navigationPage.Navigation.NavigationStack)
                    {
                        yield return page;
                    }
                }
            }
        }

        /// <summary>
        /// What the renderers do as pages come and go: every page gets a platform (so its alerts are
        /// sent), the page shown gets Appearing and a layout, and its entries can take focus.
        /// </summary>
        public void Update()
        {
            foreach (Page page in AllPages())
            {
                // Only the pages AllPages reaches are enabled here, and each one is enabled once.
                if (!page.IsPlatformEnabled)
                {
                    page.IsPlatformEnabled = true;
                }
            }
            Page top = Top();
            Page shown = top == null ? null : Inner(top);
            // The fields take focus before the page appears, as its renderers are there before
            // OnAppearing: the field a page focuses in OnAppearing gets it.
            if (shown != null)
            {
                // Only entries, editors, search bars and pickers on the shown page get a handler.
                // Descendants does not go into list views, so fields inside ListView rows get
                // none. Fields added later are picked up on a later round.
                foreach (VisualElement element in Descendants(shown).OfType<VisualElement>().Where(e => e is InputView || e is Picker))
                {
                    if (!focusHandled.TryGetValue(element, out _))
                    {
                        focusHandled.Add(element, null);
                        // The handler keeps the page that was shown when it was added, and Focus
                        // clears other focused views on that page.
                        element.FocusChangeRequested += (sender, e) =>
                        {
                            // The renderer answers on the main thread; a request made from another
                            // thread is handled there.
                            if (global::Android.OS.Looper.MainLooper.IsCurrentThread)
                            {
                                Focus(shown, (VisualElement)sender, e);
                            }
                            else
                            {
                                // The request is reported as granted at once. The focus itself
                                // changes when the posted call runs on the main looper.
                                e.Result = true;
                                global::Android.OS.Looper.MainLooper.Post(() => Focus(shown, (VisualElement)sender, e));
                            }
                        };
                    }
                }
            }
            // The inner pages are compared, so pushing a page or switching a tab also counts as a
            // change. The old page gets Disappearing before the new page gets Appearing.
            if (shown != shownPage)
            {
                shownPage?.SendDisappearing();
                shownPage = shown;
                if (shown != null)
                {
                    shown.SendAppearing();
                    try
                    {
                        // A fixed 360 by 640 area stands in for the device screen. A layout
                        // failure is written out and not rethrown, so the pump goes on.
                        shown.Layout(new Rectangle(0, 0, 360, 640));
                    }
                    catch (Exception ex)
                    {
                        output.WriteLine("! layout: " + ex.Message);
                    }
                }
            }
        }

        /// <summary>One view has the focus at a time, as on the device.</summary>
        private static void Focus(Page page, VisualElement element, VisualElement.FocusRequestArgs e)
        {
            // On gaining focus, every other focused view on the page loses it first, so at most
            // one stays focused. On losing focus, only this element is cleared.
            if (e.Focus)
            {
                foreach (VisualElement other in Descendants(page).OfType<VisualElement>().Where(o => o != element && o.IsFocused))
                {
                    ((IElementController)other).SetValueFromRenderer(VisualElement.IsFocusedPropertyKey, false);
                }
            }
            ((IElementController)element).SetValueFromRenderer(VisualElement.IsFocusedPropertyKey, e.Focus);
            // IsFocused is read-only to the app and is set here as a renderer would set it. Result
            // tells the requester that the change was made.
            e.Result = true;
        }

        /// <summary>
        /// Walks the logical tree depth-first, yielding each parent before its children. A ListView
        /// is yielded but not entered: its cells are reached only through TemplatedItems, in
        /// RenderList, Hold and RowControl.
        /// </summary>
        private static IEnumerable<Element> Descendants(Element element)
        {
            foreach (Element child in ((IElementController)element).LogicalChildren)
            {
                yield return child;
                if (!(child is ListView))
                {
                    foreach (Element inner in Descendants(child))
                    {
                        yield return inner;
                    }
                }
            }
        }

        #endregion

        #region Showing

        /// <summary>Writes the screen: notices, the page with what it holds, and an open alert.</summary>
        public void Print()
        {
            // Notices come first and are then cleared, so each appears once.
            foreach (string notice in notices)
            {
                output.WriteLine("! " + notice);
            }
            notices.Clear();
            // The targets are dropped here. Commands build their own by rendering again.
            output.WriteLine(string.Join(Environment.NewLine, Render(out _)));
            output.WriteLine();
        }

        /// <summary>
        /// Builds the text and the targets in one pass, so the order of targets follows the screen:
        /// toolbar items first, then the content in tree order. Find takes the first match in this
        /// order. Only a ContentPage's content is walked, and only the first open alert is shown.
        /// </summary>
        private List<string> Render(out List<Target> targets)
        {
            var lines = new List<string>();
            targets = new List<Target>();
            Page top = Top();
            if (top == null)
            {
                lines.Add("(no page)");
                return lines;
            }
            Page page = Inner(top);
            // The dialog check looks at the top page itself, not at the inner page.
            if (top is Prism.Services.Dialogs.DialogPage)
            {
                lines.Add("== dialog ==");
            }
            else
            {
                lines.Add("== " + (string.IsNullOrEmpty(page.Title) ? page.GetType().Name : page.Title) + " (" + page.GetType().Name + ") ==");
            }
            // The toolbar items belong to the inner page, not to a container around it.
            var toolbar = page.ToolbarItems.ToList();
            if (toolbar.Count > 0)
            {
                lines.Add("menu: " + string.Join("  ", toolbar.Select(t => "[" + ToolbarName(t) + "]" + (t.IsEnabled ? "" : "(disabled)"))));
                targets.AddRange(toolbar.Select(t => new Target { Name = ToolbarName(t), Element = t }));
            }
            if (page is ContentPage contentPage && contentPage.Content != null)
            {
                Walk(contentPage.Content, lines, targets, "  ");
            }
            if (page.IsBusy)
            {
                lines.Add("  (busy)");
            }
            if (openAlerts.Count > 0)
            {
                lines.Add(AlertText(openAlerts[0]));
            }
            return lines;
        }

        /// <summary>A toolbar item's text; an item with an icon alone goes by its icon's file name (arrow_back_white).</summary>
        private static string ToolbarName(ToolbarItem item)
        {
            // For example, an item with no text and the icon "arrow_back_white.png" is named
            // "arrow_back_white". Any other item goes by its Text, which may be empty and then
            // matches no name.
            return string.IsNullOrEmpty(item.Text) && item.IconImageSource is FileImageSource icon ? Path.GetFileNameWithoutExtension(icon.File) : item.Text;
        }

        /// <summary>
        /// An alert shows its accept button only when it has one. An action sheet lists its
        /// buttons, then the destruction button, then cancel, leaving out any that are null. Any
        /// other kind of object gives an empty line.
        /// </summary>
        private static string AlertText(object alert)
        {
            switch (alert)
            {
                case AlertArguments a:
                    return "** alert: " + a.Title + (string.IsNullOrEmpty(a.Message) ? "" : " - " + a.Message)
                        + "  " + (a.Accept == null ? "" : "[" + a.Accept + "] ") + "[" + a.Cancel + "]";
                case ActionSheetArguments s:
                    return "** choose: " + s.Title + "  " + string.Join(" ", (s.Buttons ?? new string[0]).Concat(new[] { s.Destruction, s.Cancel })
                        .Where(b => b != null).Select(b => "[" + b + "]"));
                case PromptArguments p:
                    return "** prompt: " + p.Title + " - " + p.Message + "  [" + p.Accept + "] [" + p.Cancel + "]";
                default:
                    return "";
            }
        }

        /// <summary>
        /// The number counts the targets outside rows whose element has exactly this element's
        /// type, plus one. A control named by a placeholder still counts. For example, an entry
        /// with the placeholder "Lot" followed by an entry with neither id nor placeholder makes
        /// the second one "entry2".
        /// </summary>
        private static string Name(Element element, string kind, List<Target> targets)
        {
            if (!string.IsNullOrEmpty(element.AutomationId))
            {
                return element.AutomationId;
            }
            if (element is Entry entry && !string.IsNullOrEmpty(entry.Placeholder))
            {
                return entry.Placeholder;
            }
            return kind + (targets.Count(t => t.Row == null && t.Element.GetType() == element.GetType()) + 1);
        }

        /// <summary>
        /// A hidden element is skipped together with everything under it. A case that returns
        /// covers the whole control, so its children are not walked. Only a tappable view that is
        /// not a layout breaks out of the switch, so its children are listed as well.
        /// </summary>
        private void Walk(Element element, List<string> lines, List<Target> targets, string indent)
        {
            if (element is VisualElement visual && !visual.IsVisible)
            {
                return;
            }
            string name;
            switch (element)
            {
                case Label label:
                    // Formatted text wins over Text when it is set. Line breaks become " / " so
                    // that each label stays on one line.
                    string text = label.FormattedText?.ToString() ?? label.Text;
                    if (!string.IsNullOrWhiteSpace(text))
                    {
                        lines.Add(indent + text.Replace("\n", " / "));
                    }
                    return;
                case Entry entry:
                    name = Name(entry, "entry", targets);
                    // A password shows one star for each character. A field is marked read-only
                    // when it is disabled or IsReadOnly, and Type refuses such fields.
                    lines.Add(indent + "[entry " + name + "] \"" + (entry.IsPassword ? new string('*', (entry.Text ?? "").Length) : entry.Text) + "\""
                        + (entry.IsFocused ? " (focused)" : "") + (entry.IsEnabled && !entry.IsReadOnly ? "" : " (read-only)"));
                    targets.Add(new Target { Name = name, Element = entry });
                    return;
                case Editor editor:
                    name = Name(editor, "editor", targets);
                    lines.Add(indent + "[editor " + name + "] \"" + editor.Text + "\"");
                    targets.Add(new Target { Name = name, Element = editor });
                    return;
                case SearchBar searchBar:
                    name = Name(searchBar, "search", targets);
                    lines.Add(indent + "[search " + name + "] \"" + searchBar.Text + "\"");
                    targets.Add(new Target { Name = name, Element = searchBar });
                    return;
                case Button button:
                    lines.Add(indent + "[button " + button.Text + "]" + (button.IsEnabled ? "" : " (disabled)"));
                    // A button with text is named by its text, and one without text by Name. A
                    // button with an AutomationId also gets a second target, so either name
                    // reaches it.
                    targets.Add(new Target { Name = string.IsNullOrEmpty(button.Text) ? Name(button, "button", targets) : button.Text, Element = button });
                    if (!string.IsNullOrEmpty(button.AutomationId))
                    {
                        targets.Add(new Target { Name = button.AutomationId, Element = button });
                    }
                    return;
                // Each render opens the stream again and reads it to the end just to count its
                // bytes. Images get no target and so cannot be tapped.
                case Image image when image.Source != null:
                    // As the renderer loads it: a file by name, a stream (an image sent by the server) by its size.
                    lines.Add(indent + "[image " + (image.Source is FileImageSource file ? file.File
                        : image.Source is StreamImageSource stream ? ReadAll(stream.Stream(System.Threading.CancellationToken.None).Result) + " bytes" : image.Source.GetType().Name) + "]");
                    return;
                case ImageButton imageButton:
                    name = Name(imageButton, "imagebutton", targets);
                    lines.Add(indent + "[imagebutton " + name + "]");
                    targets.Add(new Target { Name = name, Element = imageButton });
                    return;
                case Switch toggle:
                    name = Name(toggle, "switch", targets);
                    lines.Add(indent + "[switch " + name + "] " + (toggle.IsToggled ? "on" : "off"));
                    targets.Add(new Target { Name = name, Element = toggle });
                    return;
                case CheckBox checkBox:
                    name = Name(checkBox, "checkbox", targets);
                    lines.Add(indent + "[checkbox " + name + "] " + (checkBox.IsChecked ? "checked" : "unchecked"));
                    targets.Add(new Target { Name = name, Element = checkBox });
                    return;
                case Picker picker:
                    name = Name(picker, "picker", targets);
                    // Items are numbered from 1, the same numbers that Select accepts.
                    var items = picker.Items.Select((item, i) => (i + 1) + "." + item);
                    // An index outside the item list shows as an empty choice.
                    lines.Add(indent + "[picker " + name + "] \"" + (picker.SelectedIndex >= 0 && picker.SelectedIndex < picker.Items.Count ? picker.Items[picker.SelectedIndex] : "")
                        + "\"  items: " + string.Join(" | ", items));
                    targets.Add(new Target { Name = name, Element = picker });
                    return;
                // A running indicator shows as "(busy)". It gets no target.
                case ActivityIndicator indicator:
                    if (indicator.IsRunning)
                    {
                        lines.Add(indent + "(busy)");
                    }
                    return;
                case ListView listView:
                    RenderList(listView, lines, targets, indent);
                    return;
                case CollectionView collectionView:
                    RenderCollection(collectionView, lines, targets, indent);
                    return;
                // The view is named by all the visible texts under it. For example, a frame with
                // the labels "Lot" and "12" shows "[tap Lot | 12]", and "tap Lot" reaches it
                // through Find's prefix match. A layout returns here, so controls inside it are
                // not listed on their own.
                case View view when view.GestureRecognizers.OfType<TapGestureRecognizer>().Any():
                    name = TextOf(view);
                    lines.Add(indent + "[tap " + name + "]");
                    targets.Add(new Target { Name = name, Element = view });
                    if (view is Layout)
                    {
                        return;
                    }
                    break;
            }
            foreach (Element child in ((IElementController)element).LogicalChildren)
            {
                Walk(child, lines, targets, indent);
            }
        }

        /// <summary>The visible texts under a view, as one line.</summary>
        private static string TextOf(Element element)
        {
            var texts = new List<string>();
            Collect(element, texts);
            return string.Join(" | ", texts);
        }

        private static void Collect(Element element, List<string> texts)
        {
            if (element is VisualElement visual && !visual.IsVisible)
            {
                return;
            }
            // A switch is given as its AutomationId and its state, so that rows can be told apart
            // by it. Unlike Descendants, this walk also goes into list views.
            string text = element is Label label ? label.FormattedText?.ToString() ?? label.Text
                : element is Button button ? button.Text
                : element is Entry entry ? entry.Text
                : element is Switch toggle ? "[switch " + toggle.AutomationId + "] " + (toggle.IsToggled ? "on" : "off")
                : null;
            if (!string.IsNullOrWhiteSpace(text))
            {
                texts.Add(text.Replace("\n", " / "));
            }
            foreach (Element child in ((IElementController)element).LogicalChildren)
            {
                Collect(child, texts);
            }
        }

        /// <summary>
        /// The stream is disposed once it has been copied.
        /// </summary>
        private static long ReadAll(Stream stream)
        {
            using (stream)
            {
                var copy = new MemoryStream();
                stream.CopyTo(copy);
                return copy.Length;
            }
        }

        /// <summary>A list view's rows, each shown through its cell as the renderer builds it.</summary>
        private void RenderList(ListView listView, List<string> lines, List<Target> targets, string indent)
        {
            // TemplatedItems gives the cells as the list's template builds them. When grouping is
            // on, its count is the number of groups.
            ITemplatedItemsList<Cell> templated = ((ITemplatedItemsView<Cell>)listView).TemplatedItems;
            lines.Add(indent + "[list " + (listView.AutomationId ?? "") + "] " + (listView.IsGroupingEnabled ? templated.Count + " groups" : templated.Count + " rows"));
            if (listView.IsGroupingEnabled)
            {
                for (int g = 0; g < templated.Count; g++)
                {
                    var group = templated.GetGroup(g);
                    // A group's header is shown as a cell of its own, bound to the group.
                    lines.Add(indent + "  -- " + CellText(group.HeaderContent, group.BindingContext));
                    for (int i = 0; i < group.Count; i++)
                    {
                        // Cell i of group g and the item behind it. The target keeps both g and i,
                        // so Hold and RowControl can find the same cell again.
                        AddRow(lines, targets, indent, CellText(group[i], group.ListProxy[i]), listView, group.ListProxy[i], g, i);
                    }
                }
            }
            else
            {
                for (int i = 0; i < templated.Count; i++)
                {
                    AddRow(lines, targets, indent, CellText(templated[i], templated.ListProxy[i]), listView, templated.ListProxy[i], -1, i);
                }
            }
        }

        /// <summary>
        /// Rows are numbered across every list on the page in render order. For example, a first
        /// list with 3 rows takes 1 to 3, and a second list starts at 4. A row counts as selected
        /// only when SelectedItem is the same object reference as its item.
        /// </summary>
        private static void AddRow(List<string> lines, List<Target> targets, string indent, string text, Element list, object item, int group, int index)
        {
            int number = targets.Count(t => t.Row != null) + 1;
            bool selected = list is ListView listView ? listView.SelectedItem == item : ((CollectionView)list).SelectedItem == item;
            lines.Add(indent + "  " + number + ". " + text + (selected ? "  (selected)" : ""));
            targets.Add(new Target { Name = number.ToString(), Element = list, Row = item, Group = group, Index = index });
        }

        /// <summary>
        /// A TextCell shows its text and detail. A ViewCell shows the texts under its view and its
        /// context actions as {hold: …}. Any other cell falls back to the item's ToString.
        /// </summary>
        private static string CellText(Cell cell, object item)
        {
            switch (cell)
            {
                case TextCell textCell:
                    return textCell.Text + (string.IsNullOrEmpty(textCell.Detail) ? "" : " | " + textCell.Detail);
                case ViewCell viewCell when viewCell.View != null:
                    return TextOf(viewCell.View) + (viewCell.ContextActions.Count > 0 ? "  {hold: " + string.Join(", ", viewCell.ContextActions.Select(a => a.Text)) + "}" : "");
                default:
                    return item?.ToString() ?? "";
            }
        }

        /// <summary>Long-presses list row n and chooses the context action (menu item) with this text.</summary>
        private void Hold(string number, string action)
        {
            // Renders again to find row n. Only ListView rows are accepted, because context
            // actions come from cells.
            Render(out List<Target> targets);
            var row = targets.FirstOrDefault(t => t.Row != null && t.Name == number && t.Element is ListView);
            if (row == null)
            {
                throw new InvalidOperationException("no list row " + number);
            }
            var templated = ((ITemplatedItemsView<Cell>)row.Element).TemplatedItems;
            Cell cell = row.Group >= 0 ? templated.GetGroup(row.Group)[row.Index] : templated[row.Index];
            // The action's text is matched without regard to case.
            MenuItem item = cell.ContextActions.FirstOrDefault(a => string.Equals(a.Text, action, StringComparison.OrdinalIgnoreCase));
            if (item == null)
            {
                throw new InvalidOperationException("row " + number + " has no action '" + action + "'");
            }
            ((IMenuItemController)item).Activate();
        }

        /// <summary>A collection view's items, each shown through its item template.</summary>
        private void RenderCollection(CollectionView collectionView, List<string> lines, List<Target> targets, string indent)
        {
            // An ItemsSource of null counts as an empty list.
            var items = (collectionView.ItemsSource ?? new object[0]).Cast<object>().ToList();
            if (collectionView.IsGrouped)
            {
                // A grouped collection view: each group is a list of rows under its header.
                lines.Add(indent + "[list " + (collectionView.AutomationId ?? "") + "] " + items.Count + " groups");
                foreach (object group in items)
                {
                    // A new header view is built on every render and bound to its group.
                    var header = collectionView.GroupHeaderTemplate?.CreateContent() as View;
                    if (header != null)
                    {
                        header.BindingContext = group;
                    }
                    lines.Add(indent + "  -- " + (header == null ? group?.ToString() : TextOf(header)));
                    // In a grouped view, each top-level item must itself be a list of rows.
                    var rows = ((IEnumerable)group).Cast<object>().ToList();
                    for (int i = 0; i < rows.Count; i++)
                    {
                        View rowView = RowView(collectionView, rows[i]);
                        // Row targets keep Group at -1 and the index within the group, so a
                        // command finds the row again by its item, not by its position.
                        AddRow(lines, targets, indent, rowView == null ? rows[i]?.ToString() : TextOf(rowView), collectionView, rows[i], -1, i);
                    }
                }
                return;
            }
            lines.Add(indent + "[list " + (collectionView.AutomationId ?? "") + "] " + items.Count + " rows");
            for (int i = 0; i < items.Count; i++)
            {
                View view = RowView(collectionView, items[i]);
                AddRow(lines, targets, indent, view == null ? items[i]?.ToString() : TextOf(view), collectionView, items[i], -1, i);
            }
        }

        /// <summary>
        /// Returns null when there is no item or no template, and the caller then shows the item's
        /// ToString. A template selector chooses a template for each item. The view is built once,
        /// given the item as its binding context and the items view as its parent so that bindings
        /// resolve, and then cached.
        /// </summary>
        private View RowView(ItemsView itemsView, object item)
        {
            if (item == null || itemsView.ItemTemplate == null)
            {
                return null;
            }
            if (!rowViews.TryGetValue(item, out View view))
            {
                DataTemplate template = itemsView.ItemTemplate is DataTemplateSelector selector ? selector.SelectTemplate(item, itemsView) : itemsView.ItemTemplate;
                view = template.CreateContent() as View;
                if (view == null)
                {
                    return null;
                }
                view.BindingContext = item;
                view.Parent = itemsView;
                rowViews.Add(item, view);
            }
            return view;
        }

        #endregion

        #region Commands

        /// <summary>
        /// Tap and toggle take all of rest as a name and drop its quotes. Type and select split the
        /// name from the text. Hold splits at the first space. Scan splits on spaces and defaults
        /// to CODE128. Host handles wait, sleep, resume and quit before this point.
        /// </summary>
        public void Execute(string verb, string rest)
        {
            switch (verb)
            {
                case "show":
                    return;
                case "tap":
                    Tap(rest.Replace("\"", ""));
                    return;
                case "type":
                    string[] parts = NameAndText(rest);
                    Type(parts[0], parts[1]);
                    return;
                case "toggle":
                    Toggle(rest.Replace("\"", ""));
                    return;
                case "select":
                    string[] choice = NameAndText(rest);
                    Select(choice[0], choice[1]);
                    return;
                case "pick":
                    Pick(rest);
                    return;
                case "hold":
                    string[] held = rest.Split(' ', 2);
                    Hold(held[0], held.Length > 1 ? held[1] : "");
                    return;
                case "answer":
                    Answer(rest);
                    return;
                case "scan":
                    string[] scan = rest.Split(' ');
                    Scan(scan[0], scan.Length > 1 ? scan[1] : "CODE128");
                    return;
                case "back":
                    Back();
                    return;
                default:
                    throw new InvalidOperationException("unknown command '" + verb + "' (tap, type, toggle, select, pick, answer, scan, back, wait, show, quit)");
            }
        }

        /// <summary>The name (one word, or a quoted name whole: "Scan or Enter Lot Number") and the text after it.</summary>
        private static string[] NameAndText(string rest)
        {
            // For example, "\"Scan or Enter Lot Number\" ABC 12" gives the name Scan or Enter Lot
            // Number and the text "ABC 12", and "Lot ABC 12" gives Lot and "ABC 12". With no
            // closing quote the line is split at a space as usual, and the name keeps its opening
            // quote.
            int end = rest.StartsWith("\"") ? rest.IndexOf('"', 1) : -1;
            string[] parts = end > 0 ? new[] { rest.Substring(1, end - 1), rest.Substring(end + 1).TrimStart() } : rest.Split(' ', 2);
            // A name with no text after it gets "" as its text.
            return parts.Length > 1 ? parts : new[] { parts[0], "" };
        }

        private Target Find(string name)
        {
            if (openAlerts.Count > 0)
            {
                throw new InvalidOperationException("an alert is open: answer it first");
            }
            Render(out List<Target> targets);
            // An exact match, ignoring case, wins first; otherwise the first name in render order
            // that begins with the given text wins. For example, with "Save" and "Save All",
            // "save" gives Save and "save a" gives Save All. List rows are never matched here.
            var target = targets.FirstOrDefault(t => t.Row == null && string.Equals(t.Name, name, StringComparison.OrdinalIgnoreCase))
                ?? targets.FirstOrDefault(t => t.Row == null && t.Name != null && t.Name.StartsWith(name, StringComparison.OrdinalIgnoreCase));
            if (target == null)
            {
                throw new InvalidOperationException("nothing named '" + name + "' on the screen");
            }
            return target;
        }

        private void Tap(string name)
        {
            object element = null;
            // "tap <n> <text>": a button in list row n.
            if (openAlerts.Count == 0 && int.TryParse(name.Split(' ')[0], out _))
            {
                Render(out List<Target> targets);
                element = RowControl(targets, name, e => e is Button);
            }
            element ??= Find(name).Element;
            // Only visual elements are checked here, and a toolbar item is not a visual element.
            if (element is VisualElement visual && !visual.IsEnabled)
            {
                throw new InvalidOperationException("'" + name + "' is disabled");
            }
            switch (element)
            {
                case Button button:
                    button.SendClicked();
                    break;
                case ImageButton imageButton:
                    imageButton.SendClicked();
                    break;
                case ToolbarItem toolbarItem:
                    ((IMenuItemController)toolbarItem).Activate();
                    break;
                case View view when view.GestureRecognizers.OfType<TapGestureRecognizer>().Any():
                    // Only the first tap recognizer on the view is fired.
                    view.GestureRecognizers.OfType<TapGestureRecognizer>().First().SendTapped(view);
                    break;
                default:
                    throw new InvalidOperationException("'" + name + "' cannot be tapped");
            }
        }

        /// <summary>The user puts the cursor in the field, types the text over what is there and presses Enter.</summary>
        private void Type(string name, string text)
        {
            // The field is focused first, so the focus handler added in Update marks it focused
            // and unfocuses the others. Its whole text is then replaced in one assignment, and
            // Completed is raised. A search bar raises its search button instead. The field keeps
            // the focus afterwards.
            object element = Find(name).Element;
            if (element is InputView input && (!input.IsEnabled || input.IsReadOnly))
            {
                throw new InvalidOperationException("'" + name + "' is read-only");
            }
            if (element is VisualElement visual)
            {
                visual.Focus();
            }
            switch (element)
            {
                case Entry entry:
                    entry.Text = text;
                    entry.SendCompleted();
                    break;
                case Editor editor:
                    editor.Text = text;
                    editor.SendCompleted();
                    break;
                case SearchBar searchBar:
                    searchBar.Text = text;
                    searchBar.OnSearchButtonPressed();
                    break;
                default:
                    throw new InvalidOperationException("'" + name + "' takes no text");
            }
        }

        private void Toggle(string name)
        {
            Render(out List<Target> targets);
            // A plain control whose name begins with the given text wins. Otherwise a switch or
            // check box in a row is tried. If neither matches, Find runs again only to raise its
            // error. For example, "toggle 2" with no such plain name flips the only switch or
            // check box in row 2.
            object element = targets.Any(t => t.Row == null && t.Name != null && t.Name.StartsWith(name, StringComparison.OrdinalIgnoreCase)) ? Find(name).Element
                : RowControl(targets, name, e => e is Switch || e is CheckBox) ?? Find(name).Element;
            switch (element)
            {
                // A disabled control falls through to the error.
                case Switch toggle when toggle.IsEnabled:
                    toggle.IsToggled = !toggle.IsToggled;
                    break;
                case CheckBox checkBox when checkBox.IsEnabled:
                    checkBox.IsChecked = !checkBox.IsChecked;
                    break;
                default:
                    throw new InvalidOperationException("'" + name + "' cannot be toggled");
            }
        }

        /// <summary>
        /// A control of a kind inside a list row (the user touches it in the row): by its AutomationId (or a button by
        /// its text) in any row; "n name" in list row n; "n" the only one in row n. Null if there is none.
        /// </summary>
        private object RowControl(List<Target> targets, string name, Func<Element, bool> kind)
        {
            // For example, "3 Delete" gives row 3 and the name Delete, "3" gives row 3 and no
            // name, and "Delete" is searched in every row in order, where the first match wins.
            string[] words = name.Split(' ', 2);
            string number = int.TryParse(words[0], out _) ? words[0] : null;
            name = number == null ? name : words.Length > 1 ? words[1] : null;
            foreach (Target row in targets.Where(t => t.Row != null && (number == null || t.Name == number)))
            {
                // A ListView row is searched in its cell, and a collection view row in its cached
                // row view.
                Element view = row.Element is ListView listView
                    ? (Element)(row.Group >= 0 ? ((ITemplatedItemsView<Cell>)listView).TemplatedItems.GetGroup(row.Group)[row.Index] : ((ITemplatedItemsView<Cell>)listView).TemplatedItems[row.Index])
                    : RowView((CollectionView)row.Element, row.Row);
                var controls = view == null ? new List<Element>() : Descendants(view).Where(e => kind(e) && ((VisualElement)e).IsVisible).ToList();
                // With no name, the row must hold exactly one visible control of the kind.
                // Otherwise nothing is found there and the next row is tried.
                var found = name == null ? (controls.Count == 1 ? controls[0] : null)
                    : controls.FirstOrDefault(e => string.Equals(e.AutomationId, name, StringComparison.OrdinalIgnoreCase) || e is Button button && string.Equals(button.Text, name, StringComparison.OrdinalIgnoreCase));
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        private void Select(string name, string item)
        {
            if (!(Find(name).Element is Picker picker) || !picker.IsEnabled)
            {
                throw new InvalidOperationException("'" + name + "' is no picker");
            }
            // The text is matched first, ignoring case, and then taken as a number from 1. For
            // example, with the items Box and Pallet, "pallet" and "2" both give index 1, while
            // "3" fails.
            int index = picker.Items.IndexOf(picker.Items.FirstOrDefault(i => string.Equals(i, item, StringComparison.OrdinalIgnoreCase)));
            if (index < 0 && int.TryParse(item, out int number))
            {
                index = number - 1;
            }
            if (index < 0 || index >= picker.Items.Count)
            {
                throw new InvalidOperationException("'" + name + "' has no item '" + item + "'");
            }
            // Focus and Unfocus surround the change as the picker's dialog opening and closing
            // would, so handlers on either event run around it.
            picker.Focus();
            picker.SelectedIndex = index;
            picker.Unfocus();
        }

        /// <summary>Taps list row n: a list view selects it and raises ItemTapped; a collection view selects it or runs its tap.</summary>
        private void Pick(string number)
        {
            if (openAlerts.Count > 0)
            {
                throw new InvalidOperationException("an alert is open: answer it first");
            }
            Render(out List<Target> targets);
            var row = targets.FirstOrDefault(t => t.Row != null && t.Name == number);
            if (row == null)
            {
                throw new InvalidOperationException("no row " + number);
            }
            // A ListView is told about the tap and so does the selecting and raises ItemTapped
            // itself. Grouped rows use the group overload.
            if (row.Element is ListView listView)
            {
                if (row.Group >= 0)
                {
                    listView.NotifyRowTapped(row.Group, row.Index, null);
                }
                else
                {
                    listView.NotifyRowTapped(row.Index, null);
                }
                return;
            }
            var collectionView = (CollectionView)row.Element;
            View view = RowView(collectionView, row.Row);
            var tap = view == null ? null : new[] { view }.Concat(Descendants(view).OfType<View>()).FirstOrDefault(v => v.GestureRecognizers.OfType<TapGestureRecognizer>().Any());
            // With multiple selection the tap toggles whether the row is selected. With single
            // selection the row becomes the selected item. With no selection, the first view with
            // a tap recognizer is tapped, starting with the row view itself. If there is none,
            // nothing happens.
            if (collectionView.SelectionMode == SelectionMode.Multiple)
            {
                if (!collectionView.SelectedItems.Remove(row.Row))
                {
                    collectionView.SelectedItems.Add(row.Row);
                }
            }
            else if (collectionView.SelectionMode == SelectionMode.Single)
            {
                collectionView.SelectedItem = row.Row;
            }
            else if (tap != null)
            {
                tap.GestureRecognizers.OfType<TapGestureRecognizer>().First().SendTapped(tap);
            }
        }

        private void Answer(string button)
        {
            // A Prism dialog is a page, so answering it means tapping its button.
            if (openAlerts.Count == 0 && Top() is Prism.Services.Dialogs.DialogPage)
            {
                Tap(button);
                return;
            }
            if (openAlerts.Count == 0)
            {
                throw new InvalidOperationException("no alert is open");
            }
            object alert = openAlerts[0];
            switch (alert)
            {
                // The accept and cancel texts are matched without regard to case. If both texts
                // are the same, accept wins.
                case AlertArguments a when string.Equals(button, a.Accept, StringComparison.OrdinalIgnoreCase):
                    a.SetResult(true);
                    break;
                case AlertArguments a when string.Equals(button, a.Cancel, StringComparison.OrdinalIgnoreCase):
                    a.SetResult(false);
                    break;
                case ActionSheetArguments s when new[] { s.Cancel, s.Destruction }.Concat(s.Buttons ?? new string[0]).Any(b => string.Equals(b, button, StringComparison.OrdinalIgnoreCase)):
                    // The result is the button's text as the sheet defined it, not as it was
                    // typed. For example, "delete" gives "Delete".
                    s.SetResult(new[] { s.Cancel, s.Destruction }.Concat(s.Buttons).First(b => string.Equals(b, button, StringComparison.OrdinalIgnoreCase)));
                    break;
                case PromptArguments p:
                    // Any text other than the cancel label becomes the answer, and cancel gives
                    // null.
                    p.SetResult(string.Equals(button, p.Cancel, StringComparison.OrdinalIgnoreCase) ? null : button);
                    break;
                default:
                    throw new InvalidOperationException("the alert has no button '" + button + "'");
            }
            // The alert is removed only after its result is set. An answer that matches no button
            // throws before this point, so the alert stays open.
            openAlerts.RemoveAt(0);
        }

        /// <summary>
        /// A camera scan open on the screen takes the barcode; else the device's scanner reads it and
        /// hands it on as its driver receives it: an intent broadcast (Zebra DataWedge, Cognex,
        /// Unitech) or the SDK's listener (Honeywell, Datalogic, Panasonic). Only the driver the app
        /// opened listens.
        /// </summary>
        private void Scan(string data, string symbology)
        {
            // The symbology is matched to a ZXing format ignoring case, with hyphens read as
            // underscores; for example, "qr-code" gives QR_CODE. A name that matches no format,
            // including the default "CODE128", ends as CODE_128.
            var result = new ZXing.Result(data, null, null, Enum.TryParse(symbology.Replace("-", "_"), true, out ZXing.BarcodeFormat format) ? format : ZXing.BarcodeFormat.CODE_128);
            Page top = Top();
            // Only a scanner view that is visible and scanning on the shown page takes the code.
            var camera = top == null ? null : Descendants(Inner(top)).OfType<ZXing.Net.Mobile.Forms.ZXingScannerView>().FirstOrDefault(v => v.IsVisible && v.IsScanning);
            if (camera != null)
            {
                camera.RaiseScanResult(result);
                return;
            }
            // When this returns true, the scan has been taken and nothing else receives it.
            if (ZXing.Mobile.MobileBarcodeScanner.HostScan(result))
            {
                return;
            }
            Context context = Android.App.Application.Context;
            // Every broadcast and the SDK hand-off are sent on each scan. The label type is built
            // from the symbology, so "ean13" becomes "LABEL-TYPE-EAN13".
            context.SendBroadcast(new Intent("com.datawedge.barcode_scan").AddCategory("android.intent.category.DEFAULT")
                .PutExtra("com.symbol.datawedge.data_string", data).PutExtra("com.symbol.datawedge.label_type", "LABEL-TYPE-" + symbology.ToUpperInvariant()));
            context.SendBroadcast(new Intent("com.cognex.mxconnect.action.READ_RESULT_RECEIVED")
                .PutExtra("goodread", true).PutExtra("read_string", data).PutExtra("symbology", symbology));
            context.SendBroadcast(new Intent("android.intent.ACTION_DECODE_DATA").PutExtra("barcode_string", data));
            MisaVio.Devices.DeviceHost.Scan(data, symbology);
        }

        /// <summary>
        /// The back key: a modal page is asked first and closed unless it keeps the key; else the main
        /// page handles it (a navigation page goes back one page).
        /// </summary>
        private void Back()
        {
            // With an alert open, the back key dismisses it as cancel: an alert gives false, an
            // action sheet its cancel text, and a prompt null.
            if (openAlerts.Count > 0)
            {
                object alert = openAlerts[0];
                (alert as AlertArguments)?.SetResult(false);
                (alert as ActionSheetArguments)?.SetResult((alert as ActionSheetArguments).Cancel);
                (alert as PromptArguments)?.SetResult(null);
                openAlerts.RemoveAt(0);
                return;
            }
            Page main = Application.Current.MainPage;
            var modals = main.Navigation.ModalStack;
            if (modals.Count > 0)
            {
                // The modal on top may keep the key by returning true. Otherwise it is popped, and
                // since the pop is not awaited here, the page change shows up in the following
                // pump.
                if (!modals[modals.Count - 1].SendBackButtonPressed())
                {
                    main.Navigation.PopModalAsync();
                }
                return;
            }
            // A navigation page with more than one page goes back and returns true. When nothing
            // handles the key, only a notice is written, and the app keeps running.
            if (!main.SendBackButtonPressed())
            {
                output.WriteLine("! back: the app would close here");
            }
        }

        #endregion
    }
}
