// Stand-in for Syncfusion.XlsIO (ExcelEngine, IApplication, IWorkbooks): workbooks read with ExcelDataReader.
using System;
using System.IO;
using ExcelDataReader;
using Syncfusion.XlsIO.Implementation;

namespace Syncfusion.XlsIO
{
    public enum ExcelVersion
    {
        Xlsx,
        Excel2016
    }

    public enum ExcelOpenType
    {
        Automatic
    }

    public enum ScalingMode
    {
        Best
    }

    public interface IChartToImageConverter
    {
    }

    public interface IApplication
    {
        ExcelVersion DefaultVersion { get; set; }
        IChartToImageConverter ChartToImageConverter { get; set; }
        IWorkbooks Workbooks { get; }
    }

    public interface IWorkbooks
    {
        IWorkbook Open(string fileName, ExcelOpenType openType);
        IWorkbook Open(string fileName);
        IWorkbook Open(Stream stream);
        IWorkbook Create(int numberOfSheets);
    }

    public class ExcelEngine : IDisposable
    {
        public IApplication Excel { get; } = new Application();

        public void Dispose()
        {
        }

        private class Application : IApplication, IWorkbooks
        {
            /// <summary>
            /// Stored but not read here, while XlsIO uses it as the format of new workbooks.
            /// </summary>
            public ExcelVersion DefaultVersion { get; set; }
            public IChartToImageConverter ChartToImageConverter { get; set; }
            public IWorkbooks Workbooks => this;

            public IWorkbook Open(string fileName, ExcelOpenType openType) => Open(fileName);

            public IWorkbook Open(string fileName)
            {
                using (var stream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    return Open(stream);
                }
            }

            // ExcelDataReader tells .xlsx from .xls by the content.
            public IWorkbook Open(Stream stream)
            {
                // Only cell values are kept, with formulas read as their results. Page setup and
                // breaks stay at their defaults, and the styles and charts that XlsIO would load
                // are dropped.
                var workbook = new WorkbookImpl();
                using (IExcelDataReader reader = ExcelReaderFactory.CreateReader(stream))
                {
                    do
                    {
                        var sheet = workbook.AddSheet(reader.Name);
                        while (reader.Read())
                        {
                            var values = new object[reader.FieldCount];
                            for (int i = 0; i < values.Length; i++)
                            {
                                values[i] = reader.GetValue(i);
                            }
                            sheet.Cells.Add(values);
                        }
                    }
                    while (reader.NextResult());
                }
                return workbook;
            }

            public IWorkbook Create(int numberOfSheets)
            {
                var workbook = new WorkbookImpl();
                for (int i = 1; i <= numberOfSheets; i++)
                {
                    workbook.AddSheet("Sheet" + i);
                }
                return workbook;
            }
        }
    }
}
