// Stand-in for Syncfusion.ExcelChartToImageConverter: holds the scaling mode the code sets; charts are not drawn.
using Syncfusion.XlsIO;

namespace Syncfusion.ExcelChartToImageConverter
{
    public class ChartToImageConverter : IChartToImageConverter
    {
        public ScalingMode ScalingMode { get; set; }
    }
}
