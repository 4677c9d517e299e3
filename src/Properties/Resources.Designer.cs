using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Resources;

namespace DocConverter.Properties
{
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [DebuggerNonUserCode]
    public class Resources
    {
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        internal Resources()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("DocConverter.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        private static string Text(string key)
        {
            return ResourceManager.GetString(key, resourceCulture);
        }

        private static Bitmap Image(string key)
        {
            return (Bitmap)ResourceManager.GetObject(key, resourceCulture);
        }

        public static Bitmap ArrowRight48x32_2 => Image("ArrowRight48x32_2");
        public static string BtnAddFolder => Text("BtnAddFolder");
        public static string BtnCancel => Text("BtnCancel");
        public static string BtnDelete => Text("BtnDelete");
        public static string BtnExport => Text("BtnExport");
        public static string BtnGenerateReport => Text("BtnGenerateReport");
        public static string BtnPause => Text("BtnPause");
        public static string BtnResume => Text("BtnResume");
        public static string BtnSave => Text("BtnSave");
        public static string ConversionError => Text("ConversionError");
        public static string ExcelConversionOptions => Text("ExcelConversionOptions");
        public static string FormTitle => Text("FormTitle");
        public static Bitmap IconDefaultFile => Image("IconDefaultFile");
        public static Bitmap IconExcelIcon => Image("IconExcelIcon");
        public static Bitmap IconJpeg32 => Image("IconJpeg32");
        public static Bitmap IconKeyboard => Image("IconKeyboard");
        public static byte[] IconMain => (byte[])ResourceManager.GetObject("IconMain", resourceCulture);
        public static Bitmap IconMain32 => Image("IconMain32");
        public static Bitmap IconOutline32 => Image("IconOutline32");
        public static Bitmap IconPDFIcon => Image("IconPDFIcon");
        public static Bitmap IconPNG32 => Image("IconPNG32");
        public static Bitmap IconPowerPointIcon => Image("IconPowerPointIcon");
        public static Bitmap IconTXTIcon => Image("IconTXTIcon");
        public static Bitmap IconWordIcon => Image("IconWordIcon");
        public static Bitmap ImgAddFiles48 => Image("ImgAddFiles48");
        public static Bitmap ImgAddFolder48 => Image("ImgAddFolder48");
        public static Bitmap ImgCancel48 => Image("ImgCancel48");
        public static Bitmap ImgCheck24 => Image("ImgCheck24");
        public static Bitmap ImgConvert48 => Image("ImgConvert48");
        public static Bitmap ImgDisk24 => Image("ImgDisk24");
        public static Bitmap ImgDots16 => Image("ImgDots16");
        public static Bitmap imgExcel24 => Image("imgExcel24");
        public static Bitmap ImgFileExport16 => Image("ImgFileExport16");
        public static Bitmap ImgGlobe22 => Image("ImgGlobe22");
        public static Bitmap Imghistory48 => Image("Imghistory48");
        public static Bitmap imgInfo22 => Image("imgInfo22");
        public static Bitmap ImgSettings48 => Image("ImgSettings48");
        public static string LabelMaxJobs => Text("LabelMaxJobs");
        public static string LabelTargetFolder => Text("LabelTargetFolder");
        public static string LabelTimeout => Text("LabelTimeout");
        public static string lblDefaultFolder => Text("lblDefaultFolder");
        public static string lblDefaultFormat => Text("lblDefaultFormat");
        public static string LblDefaultLanguage => Text("LblDefaultLanguage");
        public static string lblDefaultSourceFolder => Text("lblDefaultSourceFolder");
        public static string lblPaperSize => Text("lblPaperSize");
        public static string LblStatsErrors => Text("LblStatsErrors");
        public static string LblStatsSpeed => Text("LblStatsSpeed");
        public static string LblStatsTime => Text("LblStatsTime");
        public static Bitmap octagon_xmark_16 => Image("octagon-xmark-16");
        public static Bitmap octagon_xmark_c_24 => Image("octagon-xmark_c_24");
        public static Bitmap pause_16 => Image("pause-16");
        public static Bitmap rectangle_list_16 => Image("rectangle-list-16");
        public static Bitmap Report48 => Image("Report48");
        public static Bitmap RTFIcon24 => Image("RTFIcon24");
        public static string StatusReady => Text("StatusReady");
        public static string ToolTipFitSheetOnOnePage => Text("ToolTipFitSheetOnOnePage");
        public static Bitmap trash_empty_c_16 => Image("trash-empty_c_16");
        public static string txt1st => Text("txt1st");
        public static string txtACriticalErrorHasOccurred => Text("txtACriticalErrorHasOccurred");
        public static string txtAddAllWordFilesFromFolder => Text("txtAddAllWordFilesFromFolder");
        public static string txtAdded => Text("txtAdded");
        public static string txtAddFiles => Text("txtAddFiles");
        public static string txtAddWordFilesToConversion => Text("txtAddWordFilesToConversion");
        public static string txtAllFiles => Text("txtAllFiles");
        public static string txtAllFilesAreAlreadyInTheList => Text("txtAllFilesAreAlreadyInTheList");
        public static string txtAlreadyUpToDate => Text("txtAlreadyUpToDate");
        public static string txtApplyPagination => Text("txtApplyPagination");
        public static string txtAppWillContinue => Text("txtAppWillContinue");
        public static string txtAutoCheckUpdates => Text("txtAutoCheckUpdates");
        public static string txtAverageDuration => Text("txtAverageDuration");
        public static string txtAverageSpeed => Text("txtAverageSpeed");
        public static string txtBrowseSubfolders => Text("txtBrowseSubfolders");
        public static string txtBrowseToSelectFolder => Text("txtBrowseToSelectFolder");
        public static string txtbtnClearHistory => Text("txtbtnClearHistory");
        public static string txtCancel => Text("txtCancel");
        public static string txtCancelConversion => Text("txtCancelConversion");
        public static string txtCancelled => Text("txtCancelled");
        public static string txtCannotLaunchInstaller => Text("txtCannotLaunchInstaller");
        public static string txtCheckNow => Text("txtCheckNow");
        public static string txtCleanupError => Text("txtCleanupError");
        public static string txtClearGrid => Text("txtClearGrid");
        public static string txtClearList => Text("txtClearList");
        public static string txtClickToAddFolder => Text("txtClickToAddFolder");
        public static string txtClose => Text("txtClose");
        public static string txtCloseError => Text("txtCloseError");
        public static string txtColumn => Text("txtColumn");
        public static string txtColumnsDescription => Text("txtColumnsDescription");
        public static string txtCompleted => Text("txtCompleted");
        public static string txtConfigureAppSettings => Text("txtConfigureAppSettings");
        public static string txtConfirmation => Text("txtConfirmation");
        public static string txtConversion => Text("txtConversion");
        public static string txtConversionCanceled => Text("txtConversionCanceled");
        public static string txtConversionCompleted => Text("txtConversionCompleted");
        public static string txtConversionError => Text("txtConversionError");
        public static string txtConversionInProgress => Text("txtConversionInProgress");
        public static string txtConversionInProgressQuit => Text("txtConversionInProgressQuit");
        public static string txtConversionPDFSuccessful => Text("txtConversionPDFSuccessful");
        public static string txtConversionStarting => Text("txtConversionStarting");
        public static string txtConvert => Text("txtConvert");
        public static string txtConverted => Text("txtConverted");
        public static string txtConvertedPages => Text("txtConvertedPages");
        public static string txtConvertedSheets => Text("txtConvertedSheets");
        public static string txtCriticalError => Text("txtCriticalError");
        public static string txtCSVFiles => Text("txtCSVFiles");
        public static string txtCurrentVersion => Text("txtCurrentVersion");
        public static string txtDate => Text("txtDate");
        public static string txtDefaultDestinationFolder => Text("txtDefaultDestinationFolder");
        public static string txtDefaultOutputFormat => Text("txtDefaultOutputFormat");
        public static string txtDelAllHistory => Text("txtDelAllHistory");
        public static string txtDeleteError => Text("txtDeleteError");
        public static string txtDeleteOld => Text("txtDeleteOld");
        public static string txtDeleteRetryFailed => Text("txtDeleteRetryFailed");
        public static string txtDeleteSelectedFiles => Text("txtDeleteSelectedFiles");
        public static string txtDeleteSelection => Text("txtDeleteSelection");
        public static string txtDelOldRecord => Text("txtDelOldRecord");
        public static string txtDisableAutoCheck => Text("txtDisableAutoCheck");
        public static string txtDocToPDF => Text("txtDocToPDF");
        public static string txtDoubleClickToOpen => Text("txtDoubleClickToOpen");
        public static string txtDownloadInstallFailed => Text("txtDownloadInstallFailed");
        public static string txtDPI => Text("txtDPI");
        public static string txtDPI1200VeryHighResolution => Text("txtDPI1200VeryHighResolution");
        public static string txtDPI300Standard => Text("txtDPI300Standard");
        public static string txtDPI600HighResolution => Text("txtDPI600HighResolution");
        public static string txtDragDropFilesHere => Text("txtDragDropFilesHere");
        public static string txtDragDropPdfHere => Text("txtDragDropPdfHere");
        public static string txtDuration => Text("txtDuration");
        public static string txtError => Text("txtError");
        public static string txtErrorCheckingDependencies => Text("txtErrorCheckingDependencies");
        public static string txtErrorConvertingImageToWorksheet => Text("txtErrorConvertingImageToWorksheet");
        public static string txtErrorConvertingMultipleSheets => Text("txtErrorConvertingMultipleSheets");
        public static string txtErrorDuringExport => Text("txtErrorDuringExport");
        public static string txtErrorLoadingHistory => Text("txtErrorLoadingHistory");
        public static string txtErrorLoadingIcon => Text("txtErrorLoadingIcon");
        public static string txtErrorOpeningFile => Text("txtErrorOpeningFile");
        public static string txtErrors => Text("txtErrors");
        public static string txtErrorSavingHistory => Text("txtErrorSavingHistory");
        public static string txtErrorSavingSettings => Text("txtErrorSavingSettings");
        public static string txtErrorsOn => Text("txtErrorsOn");
        public static string txtErrorWritingLog => Text("txtErrorWritingLog");
        public static string txtExcelFileNotFound => Text("txtExcelFileNotFound");
        public static string txtExcelRangeConversionError => Text("txtExcelRangeConversionError");
        public static string txtExistsRenamed => Text("txtExistsRenamed");
        public static string txtExportCurrentList => Text("txtExportCurrentList");
        public static string txtExportFileList => Text("txtExportFileList");
        public static string txtExportFormats => Text("txtExportFormats");
        public static string txtExportSuccessfulTo => Text("txtExportSuccessfulTo");
        public static string txtFailures => Text("txtFailures");
        public static string txtFile => Text("txtFile");
        public static string txtFileAccessError => Text("txtFileAccessError");
        public static string txtFileHasNoExtension => Text("txtFileHasNoExtension");
        public static string txtFileLoadingError => Text("txtFileLoadingError");
        public static string txtFileMin => Text("txtFileMin");
        public static string txtFileName => Text("txtFileName");
        public static string txtFileNotFound => Text("txtFileNotFound");
        public static string txtFileNotFoundToOpen => Text("txtFileNotFoundToOpen");
        public static string txtFiles => Text("txtFiles");
        public static string txtFilesAddedFromMultipleSelection => Text("txtFilesAddedFromMultipleSelection");
        public static string txtFilesAddedNotFound1 => Text("txtFilesAddedNotFound1");
        public static string txtFilesAddedNotFound2 => Text("txtFilesAddedNotFound2");
        public static string txtFilesDeletedFromList => Text("txtFilesDeletedFromList");
        public static string txtFilesPerMinute => Text("txtFilesPerMinute");
        public static string txtFilesProcessed => Text("txtFilesProcessed");
        public static string txtFilesSuccessfullyAdded => Text("txtFilesSuccessfullyAdded");
        public static string txtFilterFailure => Text("txtFilterFailure");
        public static string txtFiltreSuccess => Text("txtFiltreSuccess");
        public static string txtFitAllColumns => Text("txtFitAllColumns");
        public static string txtFitSheetOnOnePage => Text("txtFitSheetOnOnePage");
        public static string txtFitSheetToolTip => Text("txtFitSheetToolTip");
        public static string txtFolderCreationError => Text("txtFolderCreationError");
        public static string txtFolderNotFound => Text("txtFolderNotFound");
        public static string txtFrom => Text("txtFrom");
        public static string txtGeneral => Text("txtGeneral");
        public static string txtGeneratedBy1 => Text("txtGeneratedBy1");
        public static string txtGeneratedBy2 => Text("txtGeneratedBy2");
        public static string txtHistory => Text("txtHistory");
        public static string txtHistoryCleared => Text("txtHistoryCleared");
        public static string txtHistoryFileCreated => Text("txtHistoryFileCreated");
        public static string txtHistoryLoaded => Text("txtHistoryLoaded");
        public static string txtHistorySaved => Text("txtHistorySaved");
        public static string txtHTMLWebPage => Text("txtHTMLWebPage");
        public static string txtImage => Text("txtImage");
        public static string txtImageConversionError => Text("txtImageConversionError");
        public static string txtImport => Text("txtImport");
        public static string txtIndividualDocumentPerWorksheet => Text("txtIndividualDocumentPerWorksheet");
        public static string txtIndividualDocumentToolTip => Text("txtIndividualDocumentToolTip");
        public static string txtInformation => Text("txtInformation");
        public static string txtInProgress => Text("txtInProgress");
        public static string txtInputFormatNotSupported => Text("txtInputFormatNotSupported");
        public static string txtInstallNow => Text("txtInstallNow");
        public static string txtInstallUpdateNow => Text("txtInstallUpdateNow");
        public static string txtIntegrityCheckFailed => Text("txtIntegrityCheckFailed");
        public static string txtInvalidInputFile => Text("txtInvalidInputFile");
        public static string txtInvalidSheetIndex => Text("txtInvalidSheetIndex");
        public static string txtInvalidSheetRange => Text("txtInvalidSheetRange");
        public static string txtJPGPNGImages => Text("txtJPGPNGImages");
        public static string txtLanguageChangeError => Text("txtLanguageChangeError");
        public static string txtLast => Text("txtLast");
        public static string txtLater => Text("txtLater");
        public static string txtLeaveEmptyForOriginal => Text("txtLeaveEmptyForOriginal");
        public static string txtListCleared => Text("txtListCleared");
        public static string txtListFileReadError => Text("txtListFileReadError");
        public static string txtListFiles => Text("txtListFiles");
        public static string txtLoadFileList => Text("txtLoadFileList");
        public static string txtLoadFileListFromFile => Text("txtLoadFileListFromFile");
        public static string txtLoadingFile => Text("txtLoadingFile");
        public static string txtLoadingFromFolder => Text("txtLoadingFromFolder");
        public static string txtLoadingList => Text("txtLoadingList");
        public static string txtLogFileCreated => Text("txtLogFileCreated");
        public static string txtLowDiskSpace => Text("txtLowDiskSpace");
        public static string txtMaxRowsPerImage => Text("txtMaxRowsPerImage");
        public static string txtMaxRowsPerPDF => Text("txtMaxRowsPerPDF");
        public static string txtMaxRowsPerPDFToolTip => Text("txtMaxRowsPerPDFToolTip");
        public static string txtMaxSimultaneousConversions => Text("txtMaxSimultaneousConversions");
        public static string txtMaxTimePerConversion => Text("txtMaxTimePerConversion");
        public static string txtMBFreed => Text("txtMBFreed");
        public static string txtMemoryOptimized => Text("txtMemoryOptimized");
        public static string txtNewVersion => Text("txtNewVersion");
        public static string txtNewVersionAvailable => Text("txtNewVersionAvailable");
        public static string txtNo => Text("txtNo");
        public static string txtNoConversion => Text("txtNoConversion");
        public static string txtNoDataToExport => Text("txtNoDataToExport");
        public static string txtNoDataToReport => Text("txtNoDataToReport");
        public static string txtNoFilesToConvert => Text("txtNoFilesToConvert");
        public static string txtNoNewValidFiles => Text("txtNoNewValidFiles");
        public static string txtNoTimeLimit => Text("txtNoTimeLimit");
        public static string txtNoValidFilesInList => Text("txtNoValidFilesInList");
        public static string txtNoValidWordRTFFilesFound => Text("txtNoValidWordRTFFilesFound");
        public static string txtOnlyFirstWorksheet => Text("txtOnlyFirstWorksheet");
        public static string txtOpen => Text("txtOpen");
        public static string txtOptions => Text("txtOptions");
        public static string txtOr => Text("txtOr");
        public static string txtOrientationLandscape => Text("txtOrientationLandscape");
        public static string txtOrientationLandscapeToolTip => Text("txtOrientationLandscapeToolTip");
        public static string txtOutputFileType => Text("txtOutputFileType");
        public static string txtOutputFolderDescription => Text("txtOutputFolderDescription");
        public static string txtOutputNotSupportedFor => Text("txtOutputNotSupportedFor");
        public static string txtPage => Text("txtPage");
        public static string txtPageConversionError => Text("txtPageConversionError");
        public static string txtPageError => Text("txtPageError");
        public static string txtPageRangeConversionError => Text("txtPageRangeConversionError");
        public static string txtPages => Text("txtPages");
        public static string txtParallelConversion => Text("txtParallelConversion");
        public static string txtPath => Text("txtPath");
        public static string txtPaused => Text("txtPaused");
        public static string txtPauseResumeConversion => Text("txtPauseResumeConversion");
        public static string txtPauseUseCase => Text("txtPauseUseCase");
        public static string txtPausing => Text("txtPausing");
        public static string txtPDFConversionError => Text("txtPDFConversionError");
        public static string txtPDFConversionReport => Text("txtPDFConversionReport");
        public static string txtPDFFilesFilter => Text("txtPDFFilesFilter");
        public static string txtPDFToDoc => Text("txtPDFToDoc");
        public static string txtPDFUniversal => Text("txtPDFUniversal");
        public static string txtPendingFilesList => Text("txtPendingFilesList");
        public static string txtPreferences => Text("txtPreferences");
        public static string txtPreview => Text("txtPreview");
        public static string txtPreviewError => Text("txtPreviewError");
        public static string txtProcessingOfSubmitted => Text("txtProcessingOfSubmitted");
        public static string txtReady => Text("txtReady");
        public static string txtRecord => Text("txtRecord");
        public static string txtRecordsDeleted => Text("txtRecordsDeleted");
        public static string txtRecursiveSearch => Text("txtRecursiveSearch");
        public static string txtRefresh => Text("txtRefresh");
        public static string txtReportGenerated => Text("txtReportGenerated");
        public static string txtReportGenerationError => Text("txtReportGenerationError");
        public static string txtResolution => Text("txtResolution");
        public static string txtResolution1 => Text("txtResolution1");
        public static string txtResolution2 => Text("txtResolution2");
        public static string txtResolution3 => Text("txtResolution3");
        public static string txtResolutionAndDPI => Text("txtResolutionAndDPI");
        public static string txtResult => Text("txtResult");
        public static string txtResuming => Text("txtResuming");
        public static string txtSameFormat => Text("txtSameFormat");
        public static string txtSaveReport => Text("txtSaveReport");
        public static string txtSaveToSourceFolder => Text("txtSaveToSourceFolder");
        public static string txtSelectAtLeastOneFileToDelete => Text("txtSelectAtLeastOneFileToDelete");
        public static string txtSelectFilesToDeleteFirst => Text("txtSelectFilesToDeleteFirst");
        public static string txtSelectionHelp => Text("txtSelectionHelp");
        public static string txtSelectOutputFolder => Text("txtSelectOutputFolder");
        public static string txtSelectOutputFormat => Text("txtSelectOutputFormat");
        public static string txtSelectWordRTFFiles => Text("txtSelectWordRTFFiles");
        public static string txtSetting => Text("txtSetting");
        public static string txtSettingsDescription => Text("txtSettingsDescription");
        public static string txtSheets => Text("txtSheets");
        public static string txtShortcutAddFiles => Text("txtShortcutAddFiles");
        public static string txtShortcutAddFolder => Text("txtShortcutAddFolder");
        public static string txtShortcutCancel => Text("txtShortcutCancel");
        public static string txtShortcutClearList => Text("txtShortcutClearList");
        public static string txtShortcutComa => Text("txtShortcutComa");
        public static string txtShortcutConvert => Text("txtShortcutConvert");
        public static string txtShortcutCtrlO => Text("txtShortcutCtrlO");
        public static string txtShortcutCtrlShiftDel => Text("txtShortcutCtrlShiftDel");
        public static string txtShortcutCtrlShiftO => Text("txtShortcutCtrlShiftO");
        public static string txtShortcutDel => Text("txtShortcutDel");
        public static string txtShortcutDelete => Text("txtShortcutDelete");
        public static string txtShortcutEsc => Text("txtShortcutEsc");
        public static string txtShortcutF5 => Text("txtShortcutF5");
        public static string txtShortcutSettings => Text("txtShortcutSettings");
        public static string txtShortcutsTab => Text("txtShortcutsTab");
        public static string txtShowAll => Text("txtShowAll");
        public static string txtSize => Text("txtSize");
        public static string txtSourceFolder => Text("txtSourceFolder");
        public static string txtSpeedCPUTradeoff => Text("txtSpeedCPUTradeoff");
        public static string txtStartConversion => Text("txtStartConversion");
        public static string txtStartConversionAllFiles => Text("txtStartConversionAllFiles");
        public static string txtStartingSession => Text("txtStartingSession");
        public static string txtStatus => Text("txtStatus");
        public static string txtSubfolders => Text("txtSubfolders");
        public static string txtSuccess => Text("txtSuccess");
        public static string txtSuccessful => Text("txtSuccessful");
        public static string txtSuccessfulConversions => Text("txtSuccessfulConversions");
        public static string txtSupportedFormats => Text("txtSupportedFormats");
        public static string txtSupportedInputFormats => Text("txtSupportedInputFormats");
        public static string txtSupportedPdfOutputFormats => Text("txtSupportedPdfOutputFormats");
        public static string txtSyncfusionLicenseNotValidated => Text("txtSyncfusionLicenseNotValidated");
        public static string txtTempCleanup => Text("txtTempCleanup");
        public static string txtTempFolder => Text("txtTempFolder");
        public static string txtTextConversionError => Text("txtTextConversionError");
        public static string txtTextFileExportedWithAlignment => Text("txtTextFileExportedWithAlignment");
        public static string txtTheFile => Text("txtTheFile");
        public static string txtTheme => Text("txtTheme");
        public static string txtTimeout => Text("txtTimeout");
        public static string txtTo => Text("txtTo");
        public static string txtTotal => Text("txtTotal");
        public static string txtTotalFiles => Text("txtTotalFiles");
        public static string txtTotalSize => Text("txtTotalSize");
        public static string txtTotalTime => Text("txtTotalTime");
        public static string txtTranslationError => Text("txtTranslationError");
        public static string txtTSVFiles => Text("txtTSVFiles");
        public static string txtTXTFiles => Text("txtTXTFiles");
        public static string txtTXTPlainText => Text("txtTXTPlainText");
        public static string txtUILanguage => Text("txtUILanguage");
        public static string txtUnexpectedError => Text("txtUnexpectedError");
        public static string txtUnexpectedErrorOccurred => Text("txtUnexpectedErrorOccurred");
        public static string txtUnknown => Text("txtUnknown");
        public static string txtUpdate => Text("txtUpdate");
        public static string txtUpdateCancelled => Text("txtUpdateCancelled");
        public static string txtUpdateCheckFailed => Text("txtUpdateCheckFailed");
        public static string txtUpdateManifestInvalid => Text("txtUpdateManifestInvalid");
        public static string txtUpdateUrlNotConfigured => Text("txtUpdateUrlNotConfigured");
        public static string txtUsingSourceFolder => Text("txtUsingSourceFolder");
        public static string txtViewHistory => Text("txtViewHistory");
        public static string txtViewRapport => Text("txtViewRapport");
        public static string txtWaiting => Text("txtWaiting");
        public static string txtWordFilesFilter => Text("txtWordFilesFilter");
        public static string txtWorkbookToPDF => Text("txtWorkbookToPDF");
        public static string txtWorksheet => Text("txtWorksheet");
        public static string txtYes => Text("txtYes");
    }
}
