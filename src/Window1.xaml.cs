/*
 * Shows a line chart of five values and lets a context-menu click highlight one point mark. The
 * constructor builds the series in code. The click handler first restores the previously
 * highlighted mark, then colours and enlarges the newly clicked one, tracking it in one shared
 * field.
 */
namespace WpfApplication1
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;
    using Telerik.Windows;
    using Telerik.Windows.Controls;
    using Telerik.Windows.Controls.Charting;

    /// <summary>
    /// Interaction logic for Window1
    /// </summary>
    public partial class Window1 : Window
    {
        /// <summary>
        /// The highlighted mark, or null when there is none; the set and restore helpers use it
        /// without a null check.
        /// </summary>
        private PointMark currentPointmark;

        public Window1()
        {
            this.InitializeComponent();

            var points = new DataSeries();
            points.Definition = new LineSeriesDefinition();
            // The item style comes from the CustomStyle resource on LayoutRoot; the as cast gives
            // null if that resource is not a Style.
            points.Definition.ItemStyle = this.LayoutRoot.Resources["CustomStyle"] as Style;
            points.Definition.Appearance.PointMark.Shape = MarkerShape.Square;
            points.Add(new DataPoint(21));
            points.Add(new DataPoint(25));
            points.Add(new DataPoint(15));
            points.Add(new DataPoint(11));
            points.Add(new DataPoint(16));

            this.RadChart1.DefaultView.ChartArea.DataSeries.Add(points);
            this.RadChart1.DefaultView.ChartArea.AxisX.LayoutMode = AxisLayoutMode.Inside;
        }

        private void RadMenuItem_Click(object sender, RadRoutedEventArgs e)
        {
            // Restore the old mark before the field is overwritten, otherwise it would stay green
            // and enlarged.
            if (this.currentPointmark != null)
            {
                this.RestorePointMarkAppearance();
                this.RestorePointMarkSize();
            }

            var menu = sender as RadContextMenu;
            // When no point mark is found, the field stays null and the handler returns with
            // nothing highlighted.
            this.currentPointmark = menu.GetClickedElement<PointMark>();
            if (this.currentPointmark == null)
            {
                return;
            }

            this.SetPointMarkAppearance();
            this.SetPointMarkSize(20);
        }

        private void RestorePointMarkAppearance()
        {
            this.currentPointmark.ClearValue(Control.BackgroundProperty);
            this.currentPointmark.ClearValue(Control.BorderBrushProperty);
        }

        private void SetPointMarkAppearance()
        {
            this.currentPointmark.Background = Brushes.Green;
            this.currentPointmark.BorderBrush = Brushes.Yellow;
        }

        private void SetPointMarkSize(int size)
        { 
            // Grows the mark and moves it up and left by half the growth so it stays centred: size
            // 20 adds 20 and shifts each offset by 10.
            this.currentPointmark.Size += size;
            this.currentPointmark.PointMarkCanvasLeft -= size / 2;
            this.currentPointmark.PointMarkCanvasTop -= size / 2;
        }

        private void RestorePointMarkSize()
        {
            this.currentPointmark.ClearValue(PointMark.SizeProperty);
            // Sets fixed offsets of -5 instead of reversing the earlier shift, so this assumes the
            // mark's default placement.
            this.currentPointmark.PointMarkCanvasLeft = -5;
            this.currentPointmark.PointMarkCanvasTop = -5;
        }
    }
}
