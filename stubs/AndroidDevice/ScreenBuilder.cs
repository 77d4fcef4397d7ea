// Stand-in for the phone's display: draws a page as lines of text, numbering what can be tapped or typed into.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using MotionEvent = Android.Views.MotionEvent;
using MotionEventActions = Android.Views.MotionEventActions;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace Phone
{
    sealed class ScreenBuilder
    {
        const int JoinWidth = 100;
        const int MaxRows = 300;

        readonly AndroidDevice device;

        public ScreenBuilder(AndroidDevice device)
        {
            this.device = device;
        }

        public List<Target> Targets { get; } = new List<Target>();

        public int Add(Target target)
        {
            Targets.Add(target);
            return Targets.Count;
        }

        #region Pages

        /// <summary>
        /// A side menu page shows its menu when open, else its detail; a navigation page its bar and
        /// current page; a tabbed page its tabs and current tab.
        /// </summary>
        public List<string> Page(Page page, Action openMenu = null)
        {
            var lines = new List<string>();
            switch (page)
            {
                case FlyoutPage flyout:
                    if (flyout.IsPresented)
                    {
                        lines.Add("== " + (flyout.Flyout?.Title ?? "menu") + " ==");
                        lines.AddRange(Page(flyout.Flyout));
                    }
                    else
                        lines.AddRange(Page(flyout.Detail, () => flyout.IsPresented = true));
                    break;
                case NavigationPage navigation:
                    var top = navigation.CurrentPage;
                    if (top == null)
                        break;
                    if (NavigationPage.GetHasNavigationBar(top))
                        lines.Add(Bar(navigation, top, openMenu));
                    lines.AddRange(Page(top));
                    break;
                case MultiPage<Page> tabs:
                    lines.Add(string.Join("  ", tabs.Children.Select(tab =>
                    {
                        int n = Add(new Target { Name = tab.Title, Tap = () => tabs.CurrentPage = tab });
                        return "[" + n + "] " + (tab == tabs.CurrentPage ? "*" : "") + tab.Title;
                    })));
                    lines.AddRange(Page(tabs.CurrentPage));
                    break;
                case ContentPage content:
                    lines.AddRange(View(content.Content));
                    break;
            }
            return lines;
        }

        /// <summary>The navigation bar: back arrow (or the menu button at the root), title, toolbar items.</summary>
        string Bar(NavigationPage navigation, Page top, Action openMenu)
        {
            var parts = new List<string>();
            if (navigation.Navigation.NavigationStack.Count > 1 && NavigationPage.GetHasBackButton(top))
                parts.Add("[" + Add(new Target { Name = "back arrow", Tap = () => navigation.PopAsync() }) + "] <-");
            else if (openMenu != null)
                parts.Add("[" + Add(new Target { Name = "menu button", Tap = openMenu }) + "] (menu)");
            var titleView = NavigationPage.GetTitleView(top);
            var title = titleView != null ? string.Join("  ", View(titleView)) : top.Title;
            parts.Add("== " + title + " ==");
            foreach (var item in top.ToolbarItems.Concat(navigation.ToolbarItems))
            {
                var controller = (IMenuItemController)item;
                var name = Join(item.Text, Image(item.IconImageSource));
                parts.Add(controller.IsEnabled
                    ? "[" + Add(new Target { Name = name, Tap = controller.Activate }) + "] " + name
                    : name);
            }
            return string.Join("  ", parts);
        }

        #endregion

        #region Views

        public List<string> View(View view)
        {
            var lines = new List<string>();
            if (view == null || !view.IsVisible || view.Opacity <= 0)
                return lines;
            var info = device.RendererInfo(view);
            var tap = view.IsEnabled ? TapOf(view) : null;
            switch (view)
            {
                case Button button:
                    lines.Add(Number(view, "[ " + Join(Image(button.ImageSource), Transform(button.Text, button.TextTransform)) + " ]", () => TapButton(button), touch: TouchOf(button)) + Info(info));
                    break;
                case ImageButton imageButton:
                    lines.Add(Number(view, "[ " + Image(imageButton.Source) + " ]", ((IButtonController)imageButton).SendClicked) + Info(info));
                    break;
                case Entry entry:
                    lines.Add(Number(view, "entry: " + Field(entry.Text, entry.Placeholder, entry.IsPassword), tap, type: text => () => SetText(entry, Entry.TextProperty, text)) + Info(info));
                    break;
                case Editor editor:
                    lines.Add(Number(view, "editor: " + Field(editor.Text, editor.Placeholder, false), tap, type: text => () => SetText(editor, Editor.TextProperty, text)) + Info(info));
                    break;
                case SearchBar search:
                    lines.Add(Number(view, "search: " + Field(search.Text, search.Placeholder, false), tap, type: text => () => SetText(search, SearchBar.TextProperty, text)) + Info(info));
                    break;
                case Label label:
                    var text = LabelText(label);
                    if (string.IsNullOrEmpty(text) && tap == null)
                        break;
                    var textLines = (text ?? "").Split('\n').Select(l => l.TrimEnd('\r')).Where(l => l.Length > 0).ToList();
                    lines.Add(Number(view, textLines.FirstOrDefault() ?? "(tap)", tap) + Info(info));
                    lines.AddRange(textLines.Skip(1));
                    break;
                case Image image:
                    var source = Image(image.Source);
                    if (source == null && tap == null)
                        break;
                    lines.Add(Number(view, source ?? "(tap)", tap) + Info(info));
                    break;
                case Switch toggle:
                    lines.Add(Number(view, "switch: " + (toggle.IsToggled ? "on" : "off"), () => toggle.IsToggled = !toggle.IsToggled) + Info(info));
                    break;
                case CheckBox check:
                    lines.Add(Number(view, check.IsChecked ? "[x]" : "[ ]", () => check.IsChecked = !check.IsChecked) + Info(info));
                    break;
                case Picker picker:
                    var chosen = picker.SelectedIndex >= 0 && picker.SelectedIndex < picker.Items.Count ? picker.Items[picker.SelectedIndex] : "(" + picker.Title + ")";
                    lines.Add(Number(view, "picker: " + chosen + "  {" + string.Join(" | ", picker.Items) + "}", tap, type: value => Pick(picker, value)) + Info(info));
                    break;
                case DatePicker date:
                    lines.Add(Number(view, "date: " + date.Date.ToString(date.Format, CultureInfo.CurrentCulture), tap, type: value => { var day = ParseDate(value, date.Format); return () => date.Date = day; }) + Info(info));
                    break;
                case TimePicker time:
                    lines.Add(Number(view, "time: " + DateTime.Today.Add(time.Time).ToString(time.Format, CultureInfo.CurrentCulture), tap, type: value => { var at = ParseTime(value); return () => time.Time = at; }) + Info(info));
                    break;
                case ActivityIndicator busy:
                    if (busy.IsRunning)
                        lines.Add("(busy)");
                    break;
                case ProgressBar progress:
                    lines.Add("progress: " + progress.Progress.ToString("P0", CultureInfo.InvariantCulture));
                    break;
                case BoxView _:
                    break;
                case ListView list:
                    lines.AddRange(List(list));
                    break;
                case ItemsView items:
                    lines.AddRange(Items(items));
                    break;
                default:
                    lines.AddRange(Container(view, tap, info));
                    break;
            }
            return lines;
        }

        /// <summary>
        /// A layout's children, side by side on one line where the layout lays them out in a row;
        /// a tappable layout gets one number for all of it.
        /// </summary>
        List<string> Container(View view, Action tap, string info)
        {
            int n = tap != null ? Add(new Target { Name = view.GetType().Name, Tap = tap }) : 0;
            var children = ((IElementController)view).LogicalChildren.OfType<View>().ToList();
            List<string> lines;
            if (view is Grid)
                lines = children.GroupBy(Grid.GetRow).OrderBy(row => row.Key)
                    .SelectMany(row => Row(row.OrderBy(Grid.GetColumn).Select(View).ToList())).ToList();
            else if (view is StackLayout stack && stack.Orientation == StackOrientation.Horizontal
                || view is FlexLayout flex && (flex.Direction == FlexDirection.Row || flex.Direction == FlexDirection.RowReverse))
                lines = Row(children.Select(View).ToList());
            else
                lines = children.SelectMany(View).ToList();
            if (info != null)
            {
                if (lines.Count == 0)
                    lines.Add(view.GetType().Name);
                lines[0] += Info(info);
            }
            return n == 0 ? lines : Numbered(n, lines);
        }

        static List<string> Row(List<List<string>> cells)
        {
            var shown = cells.Where(c => c.Count > 0).ToList();
            if (shown.All(c => c.Count == 1) && shown.Sum(c => c[0].Length) <= JoinWidth)
                return shown.Count == 0 ? new List<string>() : new List<string> { string.Join("  ", shown.Select(c => c[0])) };
            return shown.SelectMany(c => c).ToList();
        }

        /// <summary>One number before what a tap on the whole reaches.</summary>
        static List<string> Numbered(int n, List<string> lines)
        {
            var prefix = "[" + n + "] ";
            if (lines.Count == 0)
                return new List<string> { prefix + "(tap)" };
            if (lines.Sum(l => l.Length) <= JoinWidth)
                return new List<string> { prefix + string.Join("  ", lines) };
            return new[] { prefix + lines[0] }.Concat(lines.Skip(1).Select(l => "    " + l)).ToList();
        }

        string Number(View view, string text, Action tap, Func<string, Action> type = null, Action<MotionEventActions> touch = null)
        {
            if (!view.IsEnabled || tap == null && type == null)
                return text;
            return "[" + Add(new Target { Name = text, Tap = tap, Type = type, Touch = touch }) + "] " + text;
        }

        static string Info(string info) => info == null ? "" : "  " + info;

        #endregion

        #region Lists

        /// <summary>Rows built from the list's templates; a tap on a row selects it and raises ItemTapped.</summary>
        List<string> List(ListView list)
        {
            var lines = new List<string>();
            if (list.HeaderElement is View header)
                lines.AddRange(View(header));
            var items = ((ITemplatedItemsView<Cell>)list).TemplatedItems;
            int rows = 0;
            if (list.IsGroupingEnabled)
            {
                for (int g = 0; g < items.Count && rows < MaxRows; g++)
                {
                    var group = items.GetGroup(g);
                    if (group.HeaderContent != null)
                        lines.AddRange(Cell(list, group.HeaderContent));
                    for (int i = 0; i < group.Count && rows < MaxRows; i++, rows++)
                        lines.AddRange(Row(list, group[i], g, i));
                }
            }
            else
            {
                for (int i = 0; i < items.Count && rows < MaxRows; i++, rows++)
                    lines.AddRange(Row(list, items[i], 0, i));
            }
            // A real ListView can scroll to every row, but here rows past MaxRows (300) are never
            // drawn and get no number, so they cannot be tapped.
            if (rows >= MaxRows)
                lines.Add("(more rows below)");
            if (list.FooterElement is View footer)
                lines.AddRange(View(footer));
            return lines;
        }

        /// <summary>A row whose content takes taps itself is tapped there; else the row takes the tap.</summary>
        List<string> Row(ListView list, Cell cell, int group, int index)
        {
            int before = Targets.Count;
            var lines = Cell(list, cell);
            if (!cell.IsEnabled || Targets.Count > before)
                return lines;
            int n = Add(new Target { Name = "row " + (index + 1), Tap = () => list.NotifyRowTapped(group, index, cell) });
            return Numbered(n, lines);
        }

        List<string> Cell(ListView list, Cell cell)
        {
            device.CellShown(list, cell);
            switch (cell)
            {
                case ViewCell viewCell:
                    return View(viewCell.View);
                case ImageCell imageCell:
                    return One(Join(Image(imageCell.ImageSource), imageCell.Text, imageCell.Detail));
                case TextCell textCell:
                    return One(Join(textCell.Text, textCell.Detail));
                case SwitchCell switchCell:
                    int n = Add(new Target { Name = switchCell.Text, Tap = () => switchCell.On = !switchCell.On });
                    return One(switchCell.Text + "  [" + n + "] switch: " + (switchCell.On ? "on" : "off"));
                case EntryCell entryCell:
                    int e = Add(new Target { Name = entryCell.Label, Type = text => () => entryCell.Text = text });
                    return One(entryCell.Label + "  [" + e + "] entry: " + Field(entryCell.Text, entryCell.Placeholder, false));
                default:
                    return new List<string>();
            }
        }

        /// <summary>
        /// The items drawn from the item template, under their group's header when grouped; a
        /// selectable view selects an item on a tap.
        /// </summary>
        List<string> Items(ItemsView items)
        {
            var source = items.ItemsSource?.Cast<object>().ToList() ?? new List<object>();
            if (source.Count == 0)
            {
                if (items.EmptyView is View emptyView)
                    return View(emptyView);
                return items.EmptyView == null ? new List<string>() : One(items.EmptyView.ToString());
            }
            var lines = new List<string>();
            if (items is GroupableItemsView groupable && groupable.IsGrouped)
            {
                foreach (var group in source)
                {
                    if (groupable.GroupHeaderTemplate != null)
                        lines.AddRange(View(ItemView(items, group, groupable.GroupHeaderTemplate)));
                    foreach (var item in (group as IEnumerable)?.Cast<object>() ?? Enumerable.Empty<object>())
                        lines.AddRange(Item(items, item));
                    if (groupable.GroupFooterTemplate != null)
                        lines.AddRange(View(ItemView(items, group, groupable.GroupFooterTemplate)));
                }
            }
            else
            {
                foreach (var item in source.Take(MaxRows))
                    lines.AddRange(Item(items, item));
            }
            return lines;
        }

        List<string> Item(ItemsView items, object item)
        {
            int before = Targets.Count;
            var lines = View(ItemView(items, item, items.ItemTemplate));
            if (items is SelectableItemsView selectable && selectable.SelectionMode != SelectionMode.None && Targets.Count == before)
                lines = Numbered(Add(new Target { Name = item.ToString(), Tap = () => Select(selectable, item) }), lines);
            return lines;
        }

        static readonly System.Runtime.CompilerServices.ConditionalWeakTable<ItemsView, Dictionary<(object, DataTemplate), View>> ItemViews =
            new System.Runtime.CompilerServices.ConditionalWeakTable<ItemsView, Dictionary<(object, DataTemplate), View>>();

        /// <summary>Each item's view is made once from its template and kept while the list lives.</summary>
        static View ItemView(ItemsView items, object item, DataTemplate template)
        {
            var views = ItemViews.GetOrCreateValue(items);
            if (views.TryGetValue((item, template), out var view))
                return view;
            var chosen = template is DataTemplateSelector selector ? selector.SelectTemplate(item, items) : template;
            view = chosen?.CreateContent() as View ?? new Label { Text = item?.ToString() };
            view.BindingContext = item;
            items.AddLogicalChild(view);
            views[(item, template)] = view;
            return view;
        }

        static void Select(SelectableItemsView view, object item)
        {
            if (view.SelectionMode == SelectionMode.Multiple)
            {
                var selected = view.SelectedItems.ToList();
                if (!selected.Remove(item))
                    selected.Add(item);
                view.SelectedItems = selected;
            }
            else
                view.SelectedItem = item;
        }

        #endregion

        #region Taps and typing

        /// <summary>A view with a tap gesture: the tap reaches every tap recognizer on it.</summary>
        static Action TapOf(View view)
        {
            var recognizers = view.GestureRecognizers.OfType<TapGestureRecognizer>().ToList();
            if (recognizers.Count == 0)
                return null;
            return () =>
            {
                foreach (var recognizer in recognizers)
                    recognizer.SendTapped(view);
            };
        }

        /// <summary>A button drawn by a renderer is touched through its native view; else it is clicked as Forms does.</summary>
        void TapButton(Button button)
        {
            var touch = TouchOf(button);
            if (touch != null)
            {
                touch(MotionEventActions.Down);
                touch(MotionEventActions.Up);
                return;
            }
            var controller = (IButtonController)button;
            controller.SendPressed();
            controller.SendReleased();
            controller.SendClicked();
        }

        Action<MotionEventActions> TouchOf(Button button)
        {
            var renderer = device.RendererOf(button);
            if (renderer == null)
                return null;
            // Each touch is sent at point (0,0) with zero down and event times, whereas a finger
            // on an Android screen reports where it landed in the view and when; a renderer that
            // reads the touch position or timing sees a touch at the view's top-left corner at
            // time zero.
            return action => renderer.View.DispatchTouchEvent(MotionEvent.Obtain(0, 0, action, 0, 0, 0));
        }

        static void SetText(InputView input, BindableProperty property, string text) =>
            ((IElementController)input).SetValueFromRenderer(property, text);

        static Action Pick(Picker picker, string value)
        {
            int index = picker.Items.IndexOf(picker.Items.FirstOrDefault(i => string.Equals(i, value, StringComparison.OrdinalIgnoreCase)));
            if (index < 0)
                throw new ArgumentException("\"" + value + "\" is not one of: " + string.Join(" | ", picker.Items));
            return () => picker.SelectedIndex = index;
        }

        static DateTime ParseDate(string value, string format)
        {
            if (DateTime.TryParseExact(value, format, CultureInfo.CurrentCulture, DateTimeStyles.None, out var exact))
                return exact;
            return DateTime.Parse(value, CultureInfo.InvariantCulture);
        }

        static TimeSpan ParseTime(string value) => TimeSpan.Parse(value, CultureInfo.InvariantCulture);

        #endregion

        #region Texts

        static string LabelText(Label label)
        {
            if (label.FormattedText != null)
                return string.Concat(label.FormattedText.Spans.Select(s => Transform(s.Text, s.TextTransform)));
            return Transform(label.Text, label.TextTransform);
        }

        static string Transform(string text, TextTransform transform)
        {
            if (text == null)
                return null;
            switch (transform)
            {
                case TextTransform.Uppercase:
                    return text.ToUpper(CultureInfo.CurrentCulture);
                case TextTransform.Lowercase:
                    return text.ToLower(CultureInfo.CurrentCulture);
                default:
                    return text;
            }
        }

        /// <summary>The typed text (a password as stars), or the placeholder in brackets while empty.</summary>
        static string Field(string text, string placeholder, bool password)
        {
            if (string.IsNullOrEmpty(text))
                return "(" + placeholder + ")";
            return password ? new string('*', text.Length) : text;
        }

        static string Image(ImageSource source)
        {
            switch (source)
            {
                case null:
                    return null;
                case FileImageSource file:
                    return string.IsNullOrEmpty(file.File) ? null : "<" + file.File + ">";
                case UriImageSource uri:
                    return "<" + uri.Uri + ">";
                case FontImageSource font:
                    return "<" + font.Glyph + ">";
                default:
                    return "<image>";
            }
        }

        static string Join(params string[] parts) => string.Join("  ", parts.Where(p => !string.IsNullOrEmpty(p)));

        static List<string> One(string line) => string.IsNullOrEmpty(line) ? new List<string>() : new List<string> { line };

        #endregion
    }
}
