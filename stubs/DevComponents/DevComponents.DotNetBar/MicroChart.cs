// Stands in for DevComponents DotNetBar's MicroChart (commercial; no registry serves it): a small chart control. The
// program only places it, hidden, with a chart type and no data points, so it draws its background only; ChartType,
// Style and BackgroundStyle are plain settings.
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class MicroChart : Control
    {
        public eMicroChartType ChartType { get; set; }
        public eDotNetBarStyle Style { get; set; }
        public ElementStyle BackgroundStyle { get; set; } = new ElementStyle();
    }
}
