// Stand-in for Syncfusion.OfficeChart (ScalingMode, IOfficeChartToImageConverter) and
// Syncfusion.OfficeChartToImageConverter (ChartToImageConverter): holds what the code sets; charts are not drawn.
namespace Syncfusion.OfficeChart
{
    // Only ever set through a cast from a DPI value, e.g. (ScalingMode)96.
    public enum ScalingMode
    {
    }

    public interface IOfficeChartToImageConverter
    {
        ScalingMode ScalingMode { get; set; }
    }
}

namespace Syncfusion.OfficeChartToImageConverter
{
    public class ChartToImageConverter : Syncfusion.OfficeChart.IOfficeChartToImageConverter
    {
        public Syncfusion.OfficeChart.ScalingMode ScalingMode { get; set; }
    }
}
