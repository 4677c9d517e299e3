// Stand-in for Syncfusion.XlsIO.XlsIOConfig: the designer creates one; it holds nothing.
namespace Syncfusion.XlsIO
{
    public class XlsIOConfig
    {
    }
}
