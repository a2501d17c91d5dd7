namespace Obtedex.EncoreBasic.PatientView.Properties {
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]

    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Obtedex.EncoreBasic.PatientView.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string AddDeviceCanceled {
            get {
                return ResourceManager.GetString("AddDeviceCanceled", resourceCulture);
            }
        }
        
        internal static string AddPatient {
            get {
                return ResourceManager.GetString("AddPatient", resourceCulture);
            }
        }
        
        internal static string AddPatient_Cancel {
            get {
                return ResourceManager.GetString("AddPatient_Cancel", resourceCulture);
            }
        }
        
        internal static string AltitudeCompHigh {
            get {
                return ResourceManager.GetString("AltitudeCompHigh", resourceCulture);
            }
        }
        
        internal static string AltitudeCompLow {
            get {
                return ResourceManager.GetString("AltitudeCompLow", resourceCulture);
            }
        }
        
        internal static string AltitudeCompMid {
            get {
                return ResourceManager.GetString("AltitudeCompMid", resourceCulture);
            }
        }
        
        internal static string BackupBreahRateOff {
            get {
                return ResourceManager.GetString("BackupBreahRateOff", resourceCulture);
            }
        }
        
        internal static string BackupBreathRateAuto {
            get {
                return ResourceManager.GetString("BackupBreathRateAuto", resourceCulture);
            }
        }
        
        internal static string ComfortSettingLocked {
            get {
                return ResourceManager.GetString("ComfortSettingLocked", resourceCulture);
            }
        }
        
        internal static string ComfortSettingOff {
            get {
                return ResourceManager.GetString("ComfortSettingOff", resourceCulture);
            }
        }
        
        internal static string ConfirmDownloadDelete {
            get {
                return ResourceManager.GetString("ConfirmDownloadDelete", resourceCulture);
            }
        }
        
        internal static string ConfirmDownloadDeleteTitle {
            get {
                return ResourceManager.GetString("ConfirmDownloadDeleteTitle", resourceCulture);
            }
        }
        
        internal static string ConfirmPatientDelete {
            get {
                return ResourceManager.GetString("ConfirmPatientDelete", resourceCulture);
            }
        }
        
        internal static string ConfirmPatientDeleteTitle {
            get {
                return ResourceManager.GetString("ConfirmPatientDeleteTitle", resourceCulture);
            }
        }
        
        internal static string ConfirmPrescriptionDelete {
            get {
                return ResourceManager.GetString("ConfirmPrescriptionDelete", resourceCulture);
            }
        }
        
        internal static string ConfirmPrescriptionDeleteTitle {
            get {
                return ResourceManager.GetString("ConfirmPrescriptionDeleteTitle", resourceCulture);
            }
        }
        
        internal static string DataCardsUtilsView_CardandDBPatientConflict {
            get {
                return ResourceManager.GetString("DataCardsUtilsView_CardandDBPatientConflict", resourceCulture);
            }
        }
        
        internal static string DataCardsUtilsView_CardPatientDoesNotExist {
            get {
                return ResourceManager.GetString("DataCardsUtilsView_CardPatientDoesNotExist", resourceCulture);
            }
        }
        
        internal static string DataCardsUtilsView_CardPatientEmpty {
            get {
                return ResourceManager.GetString("DataCardsUtilsView_CardPatientEmpty", resourceCulture);
            }
        }
        
        internal static string DataCardNotFound {
            get {
                return ResourceManager.GetString("DataCardNotFound", resourceCulture);
            }
        }
        
        internal static string DataCardUtils_Download {
            get {
                return ResourceManager.GetString("DataCardUtils_Download", resourceCulture);
            }
        }
        
        internal static string DataCardUtils_Exit {
            get {
                return ResourceManager.GetString("DataCardUtils_Exit", resourceCulture);
            }
        }
        
        internal static string DataCardUtils_Write {
            get {
                return ResourceManager.GetString("DataCardUtils_Write", resourceCulture);
            }
        }
        
        internal static string DataCardUtilsView_AssignCard {
            get {
                return ResourceManager.GetString("DataCardUtilsView_AssignCard", resourceCulture);
            }
        }
        
        internal static string DataCardUtilsView_CardBelongsToEBPatient {
            get {
                return ResourceManager.GetString("DataCardUtilsView_CardBelongsToEBPatient", resourceCulture);
            }
        }
        
        internal static string DataCardUtilsView_CardBelongsToSamePatient {
            get {
                return ResourceManager.GetString("DataCardUtilsView_CardBelongsToSamePatient", resourceCulture);
            }
        }
        
        internal static string DateInFuture {
            get {
                return ResourceManager.GetString("DateInFuture", resourceCulture);
            }
        }
        
        internal static string DateOutOfRange {
            get {
                return ResourceManager.GetString("DateOutOfRange", resourceCulture);
            }
        }
        
        internal static string Delete {
            get {
                return ResourceManager.GetString("Delete", resourceCulture);
            }
        }
        
        internal static string DetailedReport {
            get {
                return ResourceManager.GetString("DetailedReport", resourceCulture);
            }
        }
        
        internal static string DeviceRequired {
            get {
                return ResourceManager.GetString("DeviceRequired", resourceCulture);
            }
        }
        
        internal static string DeviceSaveSuccess {
            get {
                return ResourceManager.GetString("DeviceSaveSuccess", resourceCulture);
            }
        }
        
        internal static string Disabled {
            get {
                return ResourceManager.GetString("Disabled", resourceCulture);
            }
        }
        
        internal static string DownloadDeleteCancelled {
            get {
                return ResourceManager.GetString("DownloadDeleteCancelled", resourceCulture);
            }
        }
        
        internal static string DownloadOperationCancelled {
            get {
                return ResourceManager.GetString("DownloadOperationCancelled", resourceCulture);
            }
        }
        
        internal static string DownloadPreviewFormHeader {
            get {
                return ResourceManager.GetString("DownloadPreviewFormHeader", resourceCulture);
            }
        }
        
        internal static string EditPatient {
            get {
                return ResourceManager.GetString("EditPatient", resourceCulture);
            }
        }
        
        internal static string EditPatients_Cancel {
            get {
                return ResourceManager.GetString("EditPatients_Cancel", resourceCulture);
            }
        }
        
        internal static string Enabled {
            get {
                return ResourceManager.GetString("Enabled", resourceCulture);
            }
        }
        
        internal static string EraseData_Cancelled {
            get {
                return ResourceManager.GetString("EraseData_Cancelled", resourceCulture);
            }
        }
        
        internal static string EraseData_ConfirmMessage {
            get {
                return ResourceManager.GetString("EraseData_ConfirmMessage", resourceCulture);
            }
        }
        
        internal static string EraseData_ConfirmTitle {
            get {
                return ResourceManager.GetString("EraseData_ConfirmTitle", resourceCulture);
            }
        }
        
        internal static string EraseFormHeader {
            get {
                return ResourceManager.GetString("EraseFormHeader", resourceCulture);
            }
        }
        
        internal static string ErrorSavingDevice {
            get {
                return ResourceManager.GetString("ErrorSavingDevice", resourceCulture);
            }
        }
        
        internal static string ErrorSavingPatient {
            get {
                return ResourceManager.GetString("ErrorSavingPatient", resourceCulture);
            }
        }
        
        internal static string ExportCancelled {
            get {
                return ResourceManager.GetString("ExportCancelled", resourceCulture);
            }
        }
        
        internal static string FirstNameRequired {
            get {
                return ResourceManager.GetString("FirstNameRequired", resourceCulture);
            }
        }
        
        internal static string Five {
            get {
                return ResourceManager.GetString("Five", resourceCulture);
            }
        }
        
        internal static string Four {
            get {
                return ResourceManager.GetString("Four", resourceCulture);
            }
        }
        
        internal static string High {
            get {
                return ResourceManager.GetString("High", resourceCulture);
            }
        }
        
        internal static string HistoryGrid_DownloadDate {
            get {
                return ResourceManager.GetString("HistoryGrid_DownloadDate", resourceCulture);
            }
        }
        
        internal static string HistoryGrid_Report {
            get {
                return ResourceManager.GetString("HistoryGrid_Report", resourceCulture);
            }
        }
        
        internal static string HistoryGrid_TypeDescription {
            get {
                return ResourceManager.GetString("HistoryGrid_TypeDescription", resourceCulture);
            }
        }
        
        internal static string InvalidDeviceSerialNumber {
            get {
                return ResourceManager.GetString("InvalidDeviceSerialNumber", resourceCulture);
            }
        }
        
        internal static string InvalidEmailAddress {
            get {
                return ResourceManager.GetString("InvalidEmailAddress", resourceCulture);
            }
        }
        
        internal static string InvalidSerialNumberMessage {
            get {
                return ResourceManager.GetString("InvalidSerialNumberMessage", resourceCulture);
            }
        }
        
        internal static string LastNameRequired {
            get {
                return ResourceManager.GetString("LastNameRequired", resourceCulture);
            }
        }
        
        internal static string Low {
            get {
                return ResourceManager.GetString("Low", resourceCulture);
            }
        }
        
        internal static string Mid {
            get {
                return ResourceManager.GetString("Mid", resourceCulture);
            }
        }
        
        internal static string ModelNumberRequired {
            get {
                return ResourceManager.GetString("ModelNumberRequired", resourceCulture);
            }
        }
        
        internal static string NoChange {
            get {
                return ResourceManager.GetString("NoChange", resourceCulture);
            }
        }
        
        internal static string NoPrescription {
            get {
                return ResourceManager.GetString("NoPrescription", resourceCulture);
            }
        }
        
        internal static string Off {
            get {
                return ResourceManager.GetString("Off", resourceCulture);
            }
        }
        
        internal static string On {
            get {
                return ResourceManager.GetString("On", resourceCulture);
            }
        }
        
        internal static string One {
            get {
                return ResourceManager.GetString("One", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap OximetryIcon {
            get {
                object obj = ResourceManager.GetObject("OximetryIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string OximetryReport {
            get {
                return ResourceManager.GetString("OximetryReport", resourceCulture);
            }
        }
        
        internal static string OximetryReportAvailable {
            get {
                return ResourceManager.GetString("OximetryReportAvailable", resourceCulture);
            }
        }
        
        internal static string OximetryReportFileName {
            get {
                return ResourceManager.GetString("OximetryReportFileName", resourceCulture);
            }
        }
        
        internal static string PatientAddressContainsInvalidCharacter {
            get {
                return ResourceManager.GetString("PatientAddressContainsInvalidCharacter", resourceCulture);
            }
        }
        
        internal static string PatientDeleteCancelled {
            get {
                return ResourceManager.GetString("PatientDeleteCancelled", resourceCulture);
            }
        }
        
        internal static string PatientExportFailed {
            get {
                return ResourceManager.GetString("PatientExportFailed", resourceCulture);
            }
        }
        
        internal static string PatientExportSuccessful {
            get {
                return ResourceManager.GetString("PatientExportSuccessful", resourceCulture);
            }
        }
        
        internal static string PatientExportWithErrors {
            get {
                return ResourceManager.GetString("PatientExportWithErrors", resourceCulture);
            }
        }
        
        internal static string PatientIdRequired {
            get {
                return ResourceManager.GetString("PatientIdRequired", resourceCulture);
            }
        }
        
        internal static string PatientViewInitialText {
            get {
                return ResourceManager.GetString("PatientViewInitialText", resourceCulture);
            }
        }
        
        internal static string PerfCheckCRCErrorMessage {
            get {
                return ResourceManager.GetString("PerfCheckCRCErrorMessage", resourceCulture);
            }
        }
        
        internal static string PerfCheckInvalidCode {
            get {
                return ResourceManager.GetString("PerfCheckInvalidCode", resourceCulture);
            }
        }
        
        internal static string PerfCheckMissingCodeError {
            get {
                return ResourceManager.GetString("PerfCheckMissingCodeError", resourceCulture);
            }
        }
        
        internal static string PerfCheckMultipleErrors {
            get {
                return ResourceManager.GetString("PerfCheckMultipleErrors", resourceCulture);
            }
        }
        
        internal static string PerfCheckSaveFailed {
            get {
                return ResourceManager.GetString("PerfCheckSaveFailed", resourceCulture);
            }
        }
        
        internal static string PerfCheckSequenceMismatch {
            get {
                return ResourceManager.GetString("PerfCheckSequenceMismatch", resourceCulture);
            }
        }
        
        internal static string PerformanceCheckCancelled {
            get {
                return ResourceManager.GetString("PerformanceCheckCancelled", resourceCulture);
            }
        }
        
        internal static string PerformanceCheckCRCInvalid {
            get {
                return ResourceManager.GetString("PerformanceCheckCRCInvalid", resourceCulture);
            }
        }
        
        internal static string PerformanceCheckSaved {
            get {
                return ResourceManager.GetString("PerformanceCheckSaved", resourceCulture);
            }
        }
        
        internal static string PrescriptionDeleteCancelled {
            get {
                return ResourceManager.GetString("PrescriptionDeleteCancelled", resourceCulture);
            }
        }
        
        internal static string PrescriptionInfoText {
            get {
                return ResourceManager.GetString("PrescriptionInfoText", resourceCulture);
            }
        }
        
        internal static string PrintCancel {
            get {
                return ResourceManager.GetString("PrintCancel", resourceCulture);
            }
        }
        
        internal static string PrintError {
            get {
                return ResourceManager.GetString("PrintError", resourceCulture);
            }
        }
        
        internal static string RampShapeBiLevel {
            get {
                return ResourceManager.GetString("RampShapeBiLevel", resourceCulture);
            }
        }
        
        internal static string RampShapeLinear {
            get {
                return ResourceManager.GetString("RampShapeLinear", resourceCulture);
            }
        }
        
        internal static string RampShapeNone {
            get {
                return ResourceManager.GetString("RampShapeNone", resourceCulture);
            }
        }
        
        internal static string ReportCancel {
            get {
                return ResourceManager.GetString("ReportCancel", resourceCulture);
            }
        }
        
        internal static string ReportCustomDateError {
            get {
                return ResourceManager.GetString("ReportCustomDateError", resourceCulture);
            }
        }
        
        internal static string ReportCustomSelection {
            get {
                return ResourceManager.GetString("ReportCustomSelection", resourceCulture);
            }
        }
        
        internal static string ReportCustomSelectionSingle {
            get {
                return ResourceManager.GetString("ReportCustomSelectionSingle", resourceCulture);
            }
        }
        
        internal static string ReportError {
            get {
                return ResourceManager.GetString("ReportError", resourceCulture);
            }
        }
        
        internal static string ReportFileName {
            get {
                return ResourceManager.GetString("ReportFileName", resourceCulture);
            }
        }
        
        internal static string ReportFullPeriod {
            get {
                return ResourceManager.GetString("ReportFullPeriod", resourceCulture);
            }
        }
        
        internal static string ReportPrint {
            get {
                return ResourceManager.GetString("ReportPrint", resourceCulture);
            }
        }
        
        internal static string ReportPrinted {
            get {
                return ResourceManager.GetString("ReportPrinted", resourceCulture);
            }
        }
        
        internal static string ReportSaved {
            get {
                return ResourceManager.GetString("ReportSaved", resourceCulture);
            }
        }
        
        internal static string ResetToApplicationDefault {
            get {
                return ResourceManager.GetString("ResetToApplicationDefault", resourceCulture);
            }
        }
        
        internal static string ResetToCompanyDefault {
            get {
                return ResourceManager.GetString("ResetToCompanyDefault", resourceCulture);
            }
        }
        
        internal static string ReportSave {
            get {
                return ResourceManager.GetString("ReportSave", resourceCulture);
            }
        }
        
        internal static string ReportView {
            get {
                return ResourceManager.GetString("ReportView", resourceCulture);
            }
        }
        
        internal static string ReportDateSelectorTitle {
            get {
                return ResourceManager.GetString("ReportDateSelectorTitle", resourceCulture);
            }
        }
        
        internal static string ReportDateSelectSingleTitle {
            get {
                return ResourceManager.GetString("ReportDateSelectSingleTitle", resourceCulture);
            }
        }
        
        internal static string SelectSingleDateFormat {
            get {
                return ResourceManager.GetString("SelectSingleDateFormat", resourceCulture);
            }
        }
        
        internal static string SendOperationCancelled {
            get {
                return ResourceManager.GetString("SendOperationCancelled", resourceCulture);
            }
        }
        
        internal static string SummaryReport {
            get {
                return ResourceManager.GetString("SummaryReport", resourceCulture);
            }
        }
        
        internal static string TherapyModeRequired {
            get {
                return ResourceManager.GetString("TherapyModeRequired", resourceCulture);
            }
        }
        
        internal static string Three {
            get {
                return ResourceManager.GetString("Three", resourceCulture);
            }
        }
        
        internal static string TrendReport {
            get {
                return ResourceManager.GetString("TrendReport", resourceCulture);
            }
        }
        
        internal static string Two {
            get {
                return ResourceManager.GetString("Two", resourceCulture);
            }
        }
        
        internal static string UnknownInfo {
            get {
                return ResourceManager.GetString("UnknownInfo", resourceCulture);
            }
        }
        
        internal static string UnknownReport {
            get {
                return ResourceManager.GetString("UnknownReport", resourceCulture);
            }
        }
        
        internal static string Validation_LsValue {
            get {
                return ResourceManager.GetString("Validation_LsValue", resourceCulture);
            }
        }
        
        internal static string WaveFormReport {
            get {
                return ResourceManager.GetString("WaveFormReport", resourceCulture);
            }
        }
        
        internal static string WaveFormReportAvailable {
            get {
                return ResourceManager.GetString("WaveFormReportAvailable", resourceCulture);
            }
        }
        
        internal static string WaveFormReportFileName {
            get {
                return ResourceManager.GetString("WaveFormReportFileName", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap WaveIcon {
            get {
                object obj = ResourceManager.GetObject("WaveIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
