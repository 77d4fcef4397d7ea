// Stand-in for DLToolkit's FlowListView: a ListView that lays FlowItemsSource out in FlowColumnCount
// columns, each item drawn from FlowColumnTemplate.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;

namespace DLToolkit.Forms.Controls
{
    public class FlowListView : ListView
    {
        /// <summary>
        /// Rows are rebuilt only when one of these three properties is set, so adding to or
        /// removing from the FlowItemsSource collection afterwards leaves the rows as they were in
        /// this stub, unlike DLToolkit's FlowListView, which follows changes to a source that
        /// raises INotifyCollectionChanged.
        /// </summary>
        public static readonly BindableProperty FlowItemsSourceProperty = BindableProperty.Create(nameof(FlowItemsSource), typeof(IList), typeof(FlowListView),
            propertyChanged: (b, o, n) => ((FlowListView)b).BuildRows());
        public static readonly BindableProperty FlowColumnCountProperty = BindableProperty.Create(nameof(FlowColumnCount), typeof(int), typeof(FlowListView), 1,
            propertyChanged: (b, o, n) => ((FlowListView)b).BuildRows());
        public static readonly BindableProperty FlowColumnTemplateProperty = BindableProperty.Create(nameof(FlowColumnTemplate), typeof(DataTemplate), typeof(FlowListView),
            propertyChanged: (b, o, n) => ((FlowListView)b).BuildRows());

        public FlowListView()
        {
            ItemTemplate = new DataTemplate(() => new ViewCell { View = new FlowRow(this) });
        }

        public IList FlowItemsSource { get => (IList)GetValue(FlowItemsSourceProperty); set => SetValue(FlowItemsSourceProperty, value); }
        public int FlowColumnCount { get => (int)GetValue(FlowColumnCountProperty); set => SetValue(FlowColumnCountProperty, value); }
        public DataTemplate FlowColumnTemplate { get => (DataTemplate)GetValue(FlowColumnTemplateProperty); set => SetValue(FlowColumnTemplateProperty, value); }

        /// <summary>
        /// Each row of the list is the next FlowColumnCount items; the last row may be shorter.
        /// </summary>
        void BuildRows()
        {
            var items = FlowItemsSource;
            if (items == null)
            {
                ItemsSource = null;
                return;
            }
            int columns = System.Math.Max(1, FlowColumnCount);
            var rows = new List<IList<object>>();
            for (int i = 0; i < items.Count; i += columns)
                rows.Add(items.Cast<object>().Skip(i).Take(columns).ToList());
            ItemsSource = rows;
        }

        /// <summary>One row: a grid of FlowColumnCount equal columns, filled from the row's items.</summary>
        class FlowRow : Grid
        {
            readonly FlowListView list;

            public FlowRow(FlowListView list)
            {
                this.list = list;
                ColumnSpacing = 0;
            }

            protected override void OnBindingContextChanged()
            {
                base.OnBindingContextChanged();
                Children.Clear();
                ColumnDefinitions.Clear();
                int columns = System.Math.Max(1, list.FlowColumnCount);
                for (int c = 0; c < columns; c++)
                    ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
                if (!(BindingContext is IList<object> row) || list.FlowColumnTemplate == null)
                    return;
                for (int c = 0; c < row.Count; c++)
                {
                    if (!(list.FlowColumnTemplate.CreateContent() is View view))
                        continue;
                    view.BindingContext = row[c];
                    SetColumn(view, c);
                    Children.Add(view);
                }
            }
        }
    }
}
