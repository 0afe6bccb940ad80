namespace EvlaNia.Properties {
    internal partial class Resources {
        
        internal static string Error_DoubleEntryMismatch {
            get {
                return ResourceManager.GetString("Error_DoubleEntryMismatch", resourceCulture);
            }
        }
        
        internal static string Error_EmailWithoutAttachment {
            get {
                return ResourceManager.GetString("Error_EmailWithoutAttachment", resourceCulture);
            }
        }
        
        internal static string Error_FieldMayNotBeBlank {
            get {
                return ResourceManager.GetString("Error_FieldMayNotBeBlank", resourceCulture);
            }
        }
        
        internal static string Error_InvalidDate {
            get {
                return ResourceManager.GetString("Error_InvalidDate", resourceCulture);
            }
        }
        
        internal static string Error_InvalidEndingCharacters {
            get {
                return ResourceManager.GetString("Error_InvalidEndingCharacters", resourceCulture);
            }
        }
        
        internal static string Error_InvalidLink {
            get {
                return ResourceManager.GetString("Error_InvalidLink", resourceCulture);
            }
        }
        
        internal static string Error_InvalidValue {
            get {
                return ResourceManager.GetString("Error_InvalidValue", resourceCulture);
            }
        }
        
        internal static string Error_InvalidVersion {
            get {
                return ResourceManager.GetString("Error_InvalidVersion", resourceCulture);
            }
        }
        
        internal static string Error_LastDocumentNotAvailable {
            get {
                return ResourceManager.GetString("Error_LastDocumentNotAvailable", resourceCulture);
            }
        }
        
        internal static string Error_LastDocumentNotClosed {
            get {
                return ResourceManager.GetString("Error_LastDocumentNotClosed", resourceCulture);
            }
        }
        
        internal static string Error_MaskCheckFailed {
            get {
                return ResourceManager.GetString("Error_MaskCheckFailed", resourceCulture);
            }
        }
        
        internal static string Error_MayNotBeGreaterThan {
            get {
                return ResourceManager.GetString("Error_MayNotBeGreaterThan", resourceCulture);
            }
        }
        
        internal static string Error_MayNotBeLowerThan {
            get {
                return ResourceManager.GetString("Error_MayNotBeLowerThan", resourceCulture);
            }
        }
        
        internal static string Error_MetaServerNotFound {
            get {
                return ResourceManager.GetString("Error_MetaServerNotFound", resourceCulture);
            }
        }
        
        internal static string Error_MoreAvailable {
            get {
                return ResourceManager.GetString("Error_MoreAvailable", resourceCulture);
            }
        }
        
        internal static string Error_MultipleMatchesFound {
            get {
                return ResourceManager.GetString("Error_MultipleMatchesFound", resourceCulture);
            }
        }
        
        internal static string Error_MustBeNumeric {
            get {
                return ResourceManager.GetString("Error_MustBeNumeric", resourceCulture);
            }
        }
        
        internal static string Error_MustBeNumericWithDecimals {
            get {
                return ResourceManager.GetString("Error_MustBeNumericWithDecimals", resourceCulture);
            }
        }
        
        internal static string Error_MustBeNumericWithMinMaxDecimals {
            get {
                return ResourceManager.GetString("Error_MustBeNumericWithMinMaxDecimals", resourceCulture);
            }
        }
        
        internal static string Error_MustBeValidated {
            get {
                return ResourceManager.GetString("Error_MustBeValidated", resourceCulture);
            }
        }
        
        internal static string Error_NoActionSelected {
            get {
                return ResourceManager.GetString("Error_NoActionSelected", resourceCulture);
            }
        }
        
        internal static string Error_NoDocumentDeleted {
            get {
                return ResourceManager.GetString("Error_NoDocumentDeleted", resourceCulture);
            }
        }
        
        internal static string Error_NoDocumentProcessed {
            get {
                return ResourceManager.GetString("Error_NoDocumentProcessed", resourceCulture);
            }
        }
        
        internal static string Error_NoDocumentReservedForYou {
            get {
                return ResourceManager.GetString("Error_NoDocumentReservedForYou", resourceCulture);
            }
        }
        
        internal static string Error_NoDocumentSelected {
            get {
                return ResourceManager.GetString("Error_NoDocumentSelected", resourceCulture);
            }
        }
        
        internal static string Error_NoDocumentUnreserved {
            get {
                return ResourceManager.GetString("Error_NoDocumentUnreserved", resourceCulture);
            }
        }
        
        internal static string Error_NoFieldSelected {
            get {
                return ResourceManager.GetString("Error_NoFieldSelected", resourceCulture);
            }
        }
        
        internal static string Error_NoLicenseInfo {
            get {
                return ResourceManager.GetString("Error_NoLicenseInfo", resourceCulture);
            }
        }
        
        internal static string Error_NoMatchingRecord {
            get {
                return ResourceManager.GetString("Error_NoMatchingRecord", resourceCulture);
            }
        }
        
        internal static string Error_NoMetaServerConnected {
            get {
                return ResourceManager.GetString("Error_NoMetaServerConnected", resourceCulture);
            }
        }
        
        internal static string Error_NoMetaServerFound {
            get {
                return ResourceManager.GetString("Error_NoMetaServerFound", resourceCulture);
            }
        }
        
        internal static string Error_NotLicensed {
            get {
                return ResourceManager.GetString("Error_NotLicensed", resourceCulture);
            }
        }
        
        internal static string Error_NoWorkflowSelected {
            get {
                return ResourceManager.GetString("Error_NoWorkflowSelected", resourceCulture);
            }
        }
        
        internal static string Error_PleaseActivate {
            get {
                return ResourceManager.GetString("Error_PleaseActivate", resourceCulture);
            }
        }
        
        internal static string Error_TableNotFound {
            get {
                return ResourceManager.GetString("Error_TableNotFound", resourceCulture);
            }
        }
        
        internal static string Error_TooManyUsers {
            get {
                return ResourceManager.GetString("Error_TooManyUsers", resourceCulture);
            }
        }
        
        internal static string Error_UnableToCopyToClipboard {
            get {
                return ResourceManager.GetString("Error_UnableToCopyToClipboard", resourceCulture);
            }
        }
        
        internal static string Error_ValueIsMultiLine {
            get {
                return ResourceManager.GetString("Error_ValueIsMultiLine", resourceCulture);
            }
        }
        
        internal static string Error_ValueNotComplete {
            get {
                return ResourceManager.GetString("Error_ValueNotComplete", resourceCulture);
            }
        }
        
        internal static string Error_ValueTooShort {
            get {
                return ResourceManager.GetString("Error_ValueTooShort", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00001_Clear {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00001_Clear", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00002_LevelSeparator {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00002_LevelSeparator", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00003_ApplicationJson {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00003_ApplicationJson", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00003_ContentType {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00003_ContentType", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00003_MyText {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00003_MyText", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00003_TextXml {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00003_TextXml", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00004_Braces {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00004_Braces", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00004_Json {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00004_Json", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00004_Line {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00004_Line", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00004_QuestionMark {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00004_QuestionMark", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00004_RepeatCounter {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00004_RepeatCounter", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00004_Space {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00004_Space", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00004_Star {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00004_Star", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00004_Tab {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00004_Tab", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00005_System {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00005_System", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00006_Task {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00006_Task", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00006_Workflow {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00006_Workflow", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00007_Document {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00007_Document", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00008_Email {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00008_Email", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00009_Import {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00009_Import", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_0000A_Export {
            get {
                return ResourceManager.GetString("Evaluate_Menu_0000A_Export", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_0000B_Creation {
            get {
                return ResourceManager.GetString("Evaluate_Menu_0000B_Creation", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_0000C_Fields {
            get {
                return ResourceManager.GetString("Evaluate_Menu_0000C_Fields", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_0000D_FieldLabel {
            get {
                return ResourceManager.GetString("Evaluate_Menu_0000D_FieldLabel", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_0000E_FieldConfidence {
            get {
                return ResourceManager.GetString("Evaluate_Menu_0000E_FieldConfidence", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_0000F_FieldLineCounts {
            get {
                return ResourceManager.GetString("Evaluate_Menu_0000F_FieldLineCounts", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_0000G_FieldPageNumber {
            get {
                return ResourceManager.GetString("Evaluate_Menu_0000G_FieldPageNumber", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_0000H_Columns {
            get {
                return ResourceManager.GetString("Evaluate_Menu_0000H_Columns", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_0000H_ExporterFields {
            get {
                return ResourceManager.GetString("Evaluate_Menu_0000H_ExporterFields", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_0000L_Image {
            get {
                return ResourceManager.GetString("Evaluate_Menu_0000L_Image", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00041_LineSeparator {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00041_LineSeparator", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00042_LineNumber {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00042_LineNumber", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00043_LineCount {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00043_LineCount", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00051_Server {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00051_Server", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00052_Operator {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00052_Operator", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00053_CurrentDate {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00053_CurrentDate", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00054_CurrentTime {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00054_CurrentTime", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00061_TaskName {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00061_TaskName", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00061_WorkflowName {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00061_WorkflowName", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00071_DocumentUniqueId {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00071_DocumentUniqueId", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00072_DocumentReject {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00072_DocumentReject", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00073_DocumentNumber {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00073_DocumentNumber", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00074_DocumentCount {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00074_DocumentCount", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00075_Page {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00075_Page", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00077_DocumentFileSize {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00077_DocumentFileSize", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00078_DocumentDominantLanguage {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00078_DocumentDominantLanguage", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00079_DocumentSource {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00079_DocumentSource", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_0007A_DocumentImportedFileType {
            get {
                return ResourceManager.GetString("Evaluate_Menu_0007A_DocumentImportedFileType", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_0007B_DocumentProcessedPdfType {
            get {
                return ResourceManager.GetString("Evaluate_Menu_0007B_DocumentProcessedPdfType", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_0007C_DocumentProcessedSha256 {
            get {
                return ResourceManager.GetString("Evaluate_Menu_0007C_DocumentProcessedSha256", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_0007D_DocumentPdfCompliance {
            get {
                return ResourceManager.GetString("Evaluate_Menu_0007D_DocumentPdfCompliance", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00081_EmailInbox {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00081_EmailInbox", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00082_EmailUniqueId {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00082_EmailUniqueId", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00083_EmailImportCondition {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00083_EmailImportCondition", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00084_EmailDate {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00084_EmailDate", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00085_EmailTime {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00085_EmailTime", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00086_EmailFrom {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00086_EmailFrom", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00087_EmailTo {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00087_EmailTo", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00088_EmailCc {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00088_EmailCc", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00089_EmailSubject {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00089_EmailSubject", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_0008A_EmailAttachment {
            get {
                return ResourceManager.GetString("Evaluate_Menu_0008A_EmailAttachment", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_0008B_EmailAttachments {
            get {
                return ResourceManager.GetString("Evaluate_Menu_0008B_EmailAttachments", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_0008B_EmailSnapToMail {
            get {
                return ResourceManager.GetString("Evaluate_Menu_0008B_EmailSnapToMail", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_0008C_EmailBody {
            get {
                return ResourceManager.GetString("Evaluate_Menu_0008C_EmailBody", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00091_ImportDate {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00091_ImportDate", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00092_ImportTime {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00092_ImportTime", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00094_ImportSourceUrl {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00094_ImportSourceUrl", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00095_ImportSourceHost {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00095_ImportSourceHost", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00096_ImportFile {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00096_ImportFile", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00097_ImportSourceSnapToMail {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00097_ImportSourceSnapToMail", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_000A1_ExportFileDate {
            get {
                return ResourceManager.GetString("Evaluate_Menu_000A1_ExportFileDate", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_000A2_ExportFileTime {
            get {
                return ResourceManager.GetString("Evaluate_Menu_000A2_ExportFileTime", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_000A3_ExportFile {
            get {
                return ResourceManager.GetString("Evaluate_Menu_000A3_ExportFile", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_000A4_ExportAttachment {
            get {
                return ResourceManager.GetString("Evaluate_Menu_000A4_ExportAttachment", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_000B1_CreationDate {
            get {
                return ResourceManager.GetString("Evaluate_Menu_000B1_CreationDate", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_000B2_CreationTime {
            get {
                return ResourceManager.GetString("Evaluate_Menu_000B2_CreationTime", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_000C1_FieldValue {
            get {
                return ResourceManager.GetString("Evaluate_Menu_000C1_FieldValue", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_000D1_FieldLabel {
            get {
                return ResourceManager.GetString("Evaluate_Menu_000D1_FieldLabel", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_000E1_FieldConfidence {
            get {
                return ResourceManager.GetString("Evaluate_Menu_000E1_FieldConfidence", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_000F1_FieldLineCount {
            get {
                return ResourceManager.GetString("Evaluate_Menu_000F1_FieldLineCount", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_000G1_FieldPageNumber {
            get {
                return ResourceManager.GetString("Evaluate_Menu_000G1_FieldPageNumber", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_000H1_ColumnValue {
            get {
                return ResourceManager.GetString("Evaluate_Menu_000H1_ColumnValue", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_000H1_ExporterValue {
            get {
                return ResourceManager.GetString("Evaluate_Menu_000H1_ExporterValue", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_000L1_ImageDocumentThumbnail {
            get {
                return ResourceManager.GetString("Evaluate_Menu_000L1_ImageDocumentThumbnail", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_000L2_ImageFromDisk {
            get {
                return ResourceManager.GetString("Evaluate_Menu_000L2_ImageFromDisk", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00511_ServerUserName {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00511_ServerUserName", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00512_ServerComputerName {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00512_ServerComputerName", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00513_ServerVersion {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00513_ServerVersion", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00514_UnitOfLength {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00514_UnitOfLength", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00515_UnitOfLengthIn {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00515_UnitOfLengthIn", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00516_UnitOfLengthCm {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00516_UnitOfLengthCm", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00521_OperatorUserName {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00521_OperatorUserName", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00522_OperatorComputerName {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00522_OperatorComputerName", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00523_OperatorWorkingTime {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00523_OperatorWorkingTime", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00524_OperatorTotalWorkingTime {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00524_OperatorTotalWorkingTime", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00531_CurrentDateSystem {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00531_CurrentDateSystem", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00532_CurrentDateDDMMYYYY {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00532_CurrentDateDDMMYYYY", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00533_CurrentDateDDMMYYYY {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00533_CurrentDateDDMMYYYY", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00534_CurrentDateDDMMYYYY {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00534_CurrentDateDDMMYYYY", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00535_CurrentDateMMDDYYYY {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00535_CurrentDateMMDDYYYY", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00536_CurrentDateMMDDYYYY {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00536_CurrentDateMMDDYYYY", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00537_CurrentDateMMDDYYYY {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00537_CurrentDateMMDDYYYY", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00538_CurrentDateYYYYMMDD {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00538_CurrentDateYYYYMMDD", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00539_CurrentDateYYYYMMDD {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00539_CurrentDateYYYYMMDD", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_0053A_CurrentDateYYYYMMDD {
            get {
                return ResourceManager.GetString("Evaluate_Menu_0053A_CurrentDateYYYYMMDD", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_0053B_CurrentDateJJJ {
            get {
                return ResourceManager.GetString("Evaluate_Menu_0053B_CurrentDateJJJ", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_0053C_CurrentDateYYJJJ {
            get {
                return ResourceManager.GetString("Evaluate_Menu_0053C_CurrentDateYYJJJ", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_0053D_CurrentDateDD {
            get {
                return ResourceManager.GetString("Evaluate_Menu_0053D_CurrentDateDD", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_0053E_CurrentDateDDD {
            get {
                return ResourceManager.GetString("Evaluate_Menu_0053E_CurrentDateDDD", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_0053F_CurrentDateMM {
            get {
                return ResourceManager.GetString("Evaluate_Menu_0053F_CurrentDateMM", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_0053G_CurrentDateMMM {
            get {
                return ResourceManager.GetString("Evaluate_Menu_0053G_CurrentDateMMM", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_0053H_CurrentDateYY {
            get {
                return ResourceManager.GetString("Evaluate_Menu_0053H_CurrentDateYY", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_0053I_CurrentDateYYYY {
            get {
                return ResourceManager.GetString("Evaluate_Menu_0053I_CurrentDateYYYY", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_0053J_CurrentDateW {
            get {
                return ResourceManager.GetString("Evaluate_Menu_0053J_CurrentDateW", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_0053K_CurrentDateWW {
            get {
                return ResourceManager.GetString("Evaluate_Menu_0053K_CurrentDateWW", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00541_CurrentTimeSystem {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00541_CurrentTimeSystem", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00542_CurrentTimeHHmmss {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00542_CurrentTimeHHmmss", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00543_CurrentTimeHHmmssS {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00543_CurrentTimeHHmmssS", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00544_CurrentTimehhmmsstt {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00544_CurrentTimehhmmsstt", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00545_CurrentTimehhmmssttS {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00545_CurrentTimehhmmssttS", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00546_CurrentTimeHH {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00546_CurrentTimeHH", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00547_CurrentTimehh {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00547_CurrentTimehh", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00548_CurrentTimemm {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00548_CurrentTimemm", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00549_CurrentTimess {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00549_CurrentTimess", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_0054A_CurrentTimett {
            get {
                return ResourceManager.GetString("Evaluate_Menu_0054A_CurrentTimett", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00721_DocumentRejectReasonNumber {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00721_DocumentRejectReasonNumber", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00722_DocumentRejectReason {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00722_DocumentRejectReason", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00751_DocumentPageNumber {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00751_DocumentPageNumber", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00752_DocumentPageCount {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00752_DocumentPageCount", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00753_DocumentPageWidth {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00753_DocumentPageWidth", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00754_DocumentPageHeight {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00754_DocumentPageHeight", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00811_EmailInboxName {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00811_EmailInboxName", resourceCulture);
            }
        }
    }
}
