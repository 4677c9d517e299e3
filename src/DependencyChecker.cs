using System.IO;

namespace DocConverter
{
	/// <summary>
	/// Checks if required dependencies are available.
	/// </summary>
	public static class DependencyChecker
	{
		/// <summary>
		/// Checks if Syncfusion components are properly initialized.
		/// </summary>
		public static bool CheckSyncfusionLicense()
		{
			try
			{
				// Creating the engine is used as the probe; any exception, such as a license or
				// assembly failure, counts as unavailable.
				using (var test = new Syncfusion.XlsIO.ExcelEngine())
				{
					// Test basic functionality
					return test.Excel != null;
				}
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Checks available disk space for output operations.
		/// </summary>
		public static bool CheckDiskSpace(string path, long requiredMB = 100)
		{
			try
			{
				var driveInfo = new DriveInfo(System.IO.Path.GetPathRoot(path));
				// Converts megabytes to bytes; the default 100 gives 104,857,600. Equal to the
				// limit fails.
				return driveInfo.AvailableFreeSpace > (requiredMB * 1024 * 1024);
			}
			catch
			{
				// Relative paths, UNC roots or unreadable drives report true, so the check never
				// blocks work.
				return true; // Assume OK if can't check
			}
		}
	}
}
