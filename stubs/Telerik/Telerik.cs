// Stand-in for the commercial chart and menu controls, written from src/'s calls; not the suite itself.
[assembly: System.Windows.Markup.XmlnsDefinition("http://schemas.telerik.com/2008/xaml/presentation", "Telerik.Windows.Controls")]

namespace Telerik.Windows
{
    using System.Windows;

    /// <summary>Routed event data.</summary>
    public class RadRoutedEventArgs : RoutedEventArgs
    {
    }

    /// <summary>Handles a RadRoutedEventArgs event.</summary>
    public delegate void RadRoutedEventHandler(object sender, RadRoutedEventArgs e);
}

namespace Telerik.Windows.Controls
{
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;
    using System.Windows.Shapes;
    using Telerik.Windows.Controls.Charting;

    /// <summary>Draws each series as a line, with a PointMark on each point.</summary>
    public class RadChart : Panel
    {
        public RadChart()
        {
            this.DefaultView.ChartArea.DataSeries.CollectionChanged += (sender, e) => this.AddChildren();
        }

        public ChartView DefaultView { get; } = new ChartView();

        protected override Size ArrangeOverride(Size finalSize)
        {
            var area = this.DefaultView.ChartArea;
            var inside = area.AxisX.LayoutMode == AxisLayoutMode.Inside;
            // The highest value sits a tenth below the top, so that its mark shows whole.
            var max = 1.1 * area.DataSeries.SelectMany(series => series).Select(point => point.YValue).DefaultIfEmpty().Max();
            var index = 0;
            foreach (var series in area.DataSeries)
            {
                // The children stand as AddChildren adds them: each series' line, then its marks.
                var line = (Polyline)this.InternalChildren[index++];
                var step = finalSize.Width / (inside ? series.Count : series.Count - 1);
                line.Points = new PointCollection();
                for (var i = 0; i < series.Count; i++)
                {
                    var point = new Point((inside ? i + 0.5 : i) * step, finalSize.Height * (1 - (series[i].YValue / max)));
                    line.Points.Add(point);
                    this.InternalChildren[index++].Arrange(new Rect(point, default(Size)));
                }

                line.Arrange(new Rect(finalSize));
            }

            return finalSize;
        }

        private void AddChildren()
        {
            this.InternalChildren.Clear();
            foreach (var series in this.DefaultView.ChartArea.DataSeries)
            {
                var definition = series.Definition;
                this.InternalChildren.Add(new Polyline { Stroke = Brushes.SteelBlue, StrokeThickness = 2 });
                foreach (var point in series)
                {
                    this.InternalChildren.Add(new PointMark { Style = definition.ItemStyle, Shape = definition.Appearance.PointMark.Shape });
                }
            }
        }
    }

    /// <summary>Opens on a right-click of the elements that take it through ContextMenu.</summary>
    public class RadContextMenu : ContextMenu
    {
        public static new readonly DependencyProperty ContextMenuProperty = DependencyProperty.RegisterAttached(
            "ContextMenu", typeof(RadContextMenu), typeof(RadContextMenu), new PropertyMetadata(OnContextMenuChanged));

        public static readonly RoutedEvent ItemClickEvent = EventManager.RegisterRoutedEvent(
            "ItemClick", RoutingStrategy.Bubble, typeof(RadRoutedEventHandler), typeof(RadContextMenu));

        private DependencyObject clickedElement;

        public RadContextMenu()
        {
            this.AddHandler(
                MenuItem.ClickEvent,
                new RoutedEventHandler((sender, e) => this.RaiseEvent(new RadRoutedEventArgs { RoutedEvent = ItemClickEvent })));
        }

        public event RadRoutedEventHandler ItemClick
        {
            add { this.AddHandler(ItemClickEvent, value); }
            remove { this.RemoveHandler(ItemClickEvent, value); }
        }

        /// <summary>The right-clicked element or its nearest ancestor that is a T, else null.</summary>
        public T GetClickedElement<T>()
            where T : class
        {
            for (var element = this.clickedElement; element != null; element = VisualTreeHelper.GetParent(element))
            {
                if (element is T match)
                {
                    return match;
                }
            }

            return null;
        }

        private static void OnContextMenuChanged(DependencyObject element, DependencyPropertyChangedEventArgs e)
        {
            var menu = (RadContextMenu)e.NewValue;
            ContextMenuService.SetContextMenu(element, menu);
            ((FrameworkElement)element).ContextMenuOpening += (sender, args) => menu.clickedElement = args.OriginalSource as DependencyObject;
        }
    }

    /// <summary>An item of a RadContextMenu.</summary>
    public class RadMenuItem : MenuItem
    {
    }
}

namespace Telerik.Windows.Controls.Charting
{
    using System.Collections.ObjectModel;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;

    /// <summary>Inside puts the end points half a step in from the edges.</summary>
    public enum AxisLayoutMode
    {
        Normal,
        Inside,
    }

    /// <summary>The shape of a point mark.</summary>
    public enum MarkerShape
    {
        Circle,
        Square,
    }

    /// <summary>The view of a RadChart.</summary>
    public class ChartView
    {
        public ChartArea ChartArea { get; } = new ChartArea();
    }

    /// <summary>The series and X axis of a chart.</summary>
    public class ChartArea
    {
        public ObservableCollection<DataSeries> DataSeries { get; } = new ObservableCollection<DataSeries>();

        public ChartAxis AxisX { get; } = new ChartAxis();
    }

    /// <summary>An axis of a chart area.</summary>
    public class ChartAxis
    {
        public AxisLayoutMode LayoutMode { get; set; }
    }

    /// <summary>The points of a series.</summary>
    public class DataSeries : Collection<DataPoint>
    {
        public LineSeriesDefinition Definition { get; set; }
    }

    /// <summary>One value of a series.</summary>
    public class DataPoint
    {
        public DataPoint(double yValue)
        {
            this.YValue = yValue;
        }

        public double YValue { get; }
    }

    /// <summary>Draws a series as a line; ItemStyle styles its point marks.</summary>
    public class LineSeriesDefinition
    {
        public Style ItemStyle { get; set; }

        public SeriesAppearance Appearance { get; } = new SeriesAppearance();
    }

    /// <summary>The look of a series.</summary>
    public class SeriesAppearance
    {
        public PointMarkAppearance PointMark { get; } = new PointMarkAppearance();
    }

    /// <summary>The look of point marks.</summary>
    public class PointMarkAppearance
    {
        public MarkerShape Shape { get; set; }
    }

    /// <summary>A square or circle of side Size, drawn at PointMarkCanvasLeft and PointMarkCanvasTop from its point.</summary>
    public class PointMark : Control
    {
        public static readonly DependencyProperty SizeProperty = Register("Size", 10);

        public static readonly DependencyProperty PointMarkCanvasLeftProperty = Register("PointMarkCanvasLeft", -5);

        public static readonly DependencyProperty PointMarkCanvasTopProperty = Register("PointMarkCanvasTop", -5);

        static PointMark()
        {
            BackgroundProperty.OverrideMetadata(typeof(PointMark), Metadata(Brushes.Orange));
            BorderBrushProperty.OverrideMetadata(typeof(PointMark), Metadata(Brushes.DarkRed));
        }

        public double Size
        {
            get { return (double)this.GetValue(SizeProperty); }
            set { this.SetValue(SizeProperty, value); }
        }

        public double PointMarkCanvasLeft
        {
            get { return (double)this.GetValue(PointMarkCanvasLeftProperty); }
            set { this.SetValue(PointMarkCanvasLeftProperty, value); }
        }

        public double PointMarkCanvasTop
        {
            get { return (double)this.GetValue(PointMarkCanvasTopProperty); }
            set { this.SetValue(PointMarkCanvasTopProperty, value); }
        }

        public MarkerShape Shape { get; set; }

        protected override void OnRender(DrawingContext drawingContext)
        {
            // A circle is a square whose corners are rounded by half its side.
            var radius = this.Shape == MarkerShape.Square ? 0 : this.Size / 2;
            var bounds = new Rect(this.PointMarkCanvasLeft, this.PointMarkCanvasTop, this.Size, this.Size);
            drawingContext.DrawRoundedRectangle(this.Background, new Pen(this.BorderBrush, 1), bounds, radius, radius);
        }

        private static DependencyProperty Register(string name, double value)
        {
            return DependencyProperty.Register(name, typeof(double), typeof(PointMark), Metadata(value));
        }

        private static FrameworkPropertyMetadata Metadata(object value)
        {
            return new FrameworkPropertyMetadata(value, FrameworkPropertyMetadataOptions.AffectsRender);
        }
    }
}
