namespace EvlaNia.Properties {
    internal partial class Resources {
        
        internal static string Evaluate_Menu_00A49_ExportAttachmentName {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00A49_ExportAttachmentName", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00A4A_ExportAttachmentExtension {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00A4A_ExportAttachmentExtension", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00A4C_ExportAttachmentSha256 {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00A4C_ExportAttachmentSha256", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00A4D_ExportAttachmentBase64 {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00A4D_ExportAttachmentBase64", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00B11_CreationDateSystem {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00B11_CreationDateSystem", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00B12_CreationDateDDMMYYYY {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00B12_CreationDateDDMMYYYY", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00B13_CreationDateDDMMYYYY {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00B13_CreationDateDDMMYYYY", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00B14_CreationDateDDMMYYYY {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00B14_CreationDateDDMMYYYY", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00B15_CreationDateMMDDYYYY {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00B15_CreationDateMMDDYYYY", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00B16_CreationDateMMDDYYYY {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00B16_CreationDateMMDDYYYY", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00B17_CreationDateMMDDYYYY {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00B17_CreationDateMMDDYYYY", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00B18_CreationDateYYYYMMDD {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00B18_CreationDateYYYYMMDD", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00B19_CreationDateYYYYMMDD {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00B19_CreationDateYYYYMMDD", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00B1A_CreationDateYYYYMMDD {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00B1A_CreationDateYYYYMMDD", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00B1B_CreationDateJJJ {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00B1B_CreationDateJJJ", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00B1C_CreationDateYYJJJ {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00B1C_CreationDateYYJJJ", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00B1D_CreationDateDD {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00B1D_CreationDateDD", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00B1E_CreationDateDDD {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00B1E_CreationDateDDD", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00B1F_CreationDateMM {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00B1F_CreationDateMM", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00B1G_CreationDateMMM {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00B1G_CreationDateMMM", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00B1H_CreationDateYY {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00B1H_CreationDateYY", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00B1I_CreationDateYYYY {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00B1I_CreationDateYYYY", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00B1J_CreationDateW {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00B1J_CreationDateW", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00B1K_CreationDateWW {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00B1K_CreationDateWW", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00B21_CreationTimeSystem {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00B21_CreationTimeSystem", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00B22_CreationTimeHHmmss {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00B22_CreationTimeHHmmss", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00B23_CreationTimeHHmmssS {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00B23_CreationTimeHHmmssS", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00B24_CreationTimehhmmsstt {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00B24_CreationTimehhmmsstt", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00B25_CreationTimehhmmssttS {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00B25_CreationTimehhmmssttS", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00B26_CreationTimeHH {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00B26_CreationTimeHH", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00B27_CreationTimehh {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00B27_CreationTimehh", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00B28_CreationTimemm {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00B28_CreationTimemm", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00B29_CreationTimess {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00B29_CreationTimess", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00B2A_CreationTimett {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00B2A_CreationTimett", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00L11_ImageDocumentThumbnailHtml1 {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00L11_ImageDocumentThumbnailHtml1", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00L12_ImageDocumentThumbnailHtml2 {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00L12_ImageDocumentThumbnailHtml2", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00L13_ImageDocumentThumbnail {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00L13_ImageDocumentThumbnail", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00L14_ImageDocumentThumbnailWidth {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00L14_ImageDocumentThumbnailWidth", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00L15_ImageDocumentThumbnailHeight {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00L15_ImageDocumentThumbnailHeight", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00L21_ImageFromDisk1 {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00L21_ImageFromDisk1", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00L22_ImageFromDisk2 {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00L22_ImageFromDisk2", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00L23_ImageFromDisk3 {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00L23_ImageFromDisk3", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00L24_ImageFromDisk4 {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00L24_ImageFromDisk4", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00L25_ImageFromDisk5 {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00L25_ImageFromDisk5", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_08A31_EmailSnapLatitudeDms {
            get {
                return ResourceManager.GetString("Evaluate_Menu_08A31_EmailSnapLatitudeDms", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_08A32_EmailSnapLatitudeDecimal {
            get {
                return ResourceManager.GetString("Evaluate_Menu_08A32_EmailSnapLatitudeDecimal", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_08A41_EmailSnapLongitudeDms {
            get {
                return ResourceManager.GetString("Evaluate_Menu_08A41_EmailSnapLongitudeDms", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_08A42_EmailSnapLongitudeDecimal {
            get {
                return ResourceManager.GetString("Evaluate_Menu_08A42_EmailSnapLongitudeDecimal", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_08B11_EmailSnapDateSystem {
            get {
                return ResourceManager.GetString("Evaluate_Menu_08B11_EmailSnapDateSystem", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_08B12_EmailSnapDateDDMMYYYY {
            get {
                return ResourceManager.GetString("Evaluate_Menu_08B12_EmailSnapDateDDMMYYYY", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_08B14_EmailSnapDateDDMMYYYY {
            get {
                return ResourceManager.GetString("Evaluate_Menu_08B14_EmailSnapDateDDMMYYYY", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_08B15_EmailSnapDateMMDDYYYY {
            get {
                return ResourceManager.GetString("Evaluate_Menu_08B15_EmailSnapDateMMDDYYYY", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_08B16_EmailSnapDateMMDDYYYY {
            get {
                return ResourceManager.GetString("Evaluate_Menu_08B16_EmailSnapDateMMDDYYYY", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_08B17_EmailSnapDateMMDDYYYY {
            get {
                return ResourceManager.GetString("Evaluate_Menu_08B17_EmailSnapDateMMDDYYYY", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_08B18_EmailSnapDateYYYYMMDD {
            get {
                return ResourceManager.GetString("Evaluate_Menu_08B18_EmailSnapDateYYYYMMDD", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_08B19_EmailSnapDateYYYYMMDD {
            get {
                return ResourceManager.GetString("Evaluate_Menu_08B19_EmailSnapDateYYYYMMDD", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_08B1A_EmailSnapDateYYYYMMDD {
            get {
                return ResourceManager.GetString("Evaluate_Menu_08B1A_EmailSnapDateYYYYMMDD", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_08B1B_EmailSnapDateJJJ {
            get {
                return ResourceManager.GetString("Evaluate_Menu_08B1B_EmailSnapDateJJJ", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_08B1C_EmailSnapDateYYJJJ {
            get {
                return ResourceManager.GetString("Evaluate_Menu_08B1C_EmailSnapDateYYJJJ", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_08B1D_EmailSnapDateDD {
            get {
                return ResourceManager.GetString("Evaluate_Menu_08B1D_EmailSnapDateDD", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_08B1E_EmailSnapDateDDD {
            get {
                return ResourceManager.GetString("Evaluate_Menu_08B1E_EmailSnapDateDDD", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_08B1F_EmailSnapDateMM {
            get {
                return ResourceManager.GetString("Evaluate_Menu_08B1F_EmailSnapDateMM", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_08B1G_EmailSnapDateMMM {
            get {
                return ResourceManager.GetString("Evaluate_Menu_08B1G_EmailSnapDateMMM", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_08B1H_EmailSnapDateYY {
            get {
                return ResourceManager.GetString("Evaluate_Menu_08B1H_EmailSnapDateYY", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_08B1I_EmailSnapDateYYYY {
            get {
                return ResourceManager.GetString("Evaluate_Menu_08B1I_EmailSnapDateYYYY", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_08B21_EmailSnapTimeSystem {
            get {
                return ResourceManager.GetString("Evaluate_Menu_08B21_EmailSnapTimeSystem", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_08B22_EmailSnapTimeHHmmss {
            get {
                return ResourceManager.GetString("Evaluate_Menu_08B22_EmailSnapTimeHHmmss", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_08B23_EmailSnapTimeHHmmssS {
            get {
                return ResourceManager.GetString("Evaluate_Menu_08B23_EmailSnapTimeHHmmssS", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_08B24_EmailSnapTimehhmmsstt {
            get {
                return ResourceManager.GetString("Evaluate_Menu_08B24_EmailSnapTimehhmmsstt", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_08B25_EmailSnapTimehhmmssttS {
            get {
                return ResourceManager.GetString("Evaluate_Menu_08B25_EmailSnapTimehhmmssttS", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_08B26_EmailSnapTimeHH {
            get {
                return ResourceManager.GetString("Evaluate_Menu_08B26_EmailSnapTimeHH", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_08B27_EmailSnapTimehh {
            get {
                return ResourceManager.GetString("Evaluate_Menu_08B27_EmailSnapTimehh", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_08B28_EmailSnapTimemm {
            get {
                return ResourceManager.GetString("Evaluate_Menu_08B28_EmailSnapTimemm", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_08B29_EmailSnapTimess {
            get {
                return ResourceManager.GetString("Evaluate_Menu_08B29_EmailSnapTimess", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_08B29_EmailSnapTimeTZ {
            get {
                return ResourceManager.GetString("Evaluate_Menu_08B29_EmailSnapTimeTZ", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_08B2A_EmailSnapTimett {
            get {
                return ResourceManager.GetString("Evaluate_Menu_08B2A_EmailSnapTimett", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_096B1_ImportFileSubDirectoryLevel1 {
            get {
                return ResourceManager.GetString("Evaluate_Menu_096B1_ImportFileSubDirectoryLevel1", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_096B2_ImportFileSubDirectoryLevel2 {
            get {
                return ResourceManager.GetString("Evaluate_Menu_096B2_ImportFileSubDirectoryLevel2", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_096B3_ImportFileSubDirectoryLevel3 {
            get {
                return ResourceManager.GetString("Evaluate_Menu_096B3_ImportFileSubDirectoryLevel3", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_096B4_ImportFileSubDirectoryLevel4 {
            get {
                return ResourceManager.GetString("Evaluate_Menu_096B4_ImportFileSubDirectoryLevel4", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_096B5_ImportFileSubDirectoryLevel5 {
            get {
                return ResourceManager.GetString("Evaluate_Menu_096B5_ImportFileSubDirectoryLevel5", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_096B6_ImportFileSubDirectoryLevel6 {
            get {
                return ResourceManager.GetString("Evaluate_Menu_096B6_ImportFileSubDirectoryLevel6", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_096B7_ImportFileSubDirectoryLevel7 {
            get {
                return ResourceManager.GetString("Evaluate_Menu_096B7_ImportFileSubDirectoryLevel7", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_096B8_ImportFileSubDirectoryLevel8 {
            get {
                return ResourceManager.GetString("Evaluate_Menu_096B8_ImportFileSubDirectoryLevel8", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_096B9_ImportFileSubDirectoryLevel9 {
            get {
                return ResourceManager.GetString("Evaluate_Menu_096B9_ImportFileSubDirectoryLevel9", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_096BA_ImportFileSubDirectoryLevel10 {
            get {
                return ResourceManager.GetString("Evaluate_Menu_096BA_ImportFileSubDirectoryLevel10", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_09711_ImportSourceSnapDateSystem {
            get {
                return ResourceManager.GetString("Evaluate_Menu_09711_ImportSourceSnapDateSystem", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_09712_ImportSourceSnapDateDDMMYYYY {
            get {
                return ResourceManager.GetString("Evaluate_Menu_09712_ImportSourceSnapDateDDMMYYYY", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_09713_ImportSourceSnapDateDDMMYYYY {
            get {
                return ResourceManager.GetString("Evaluate_Menu_09713_ImportSourceSnapDateDDMMYYYY", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_09714_ImportSourceSnapDateDDMMYYYY {
            get {
                return ResourceManager.GetString("Evaluate_Menu_09714_ImportSourceSnapDateDDMMYYYY", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_09715_ImportSourceSnapDateMMDDYYYY {
            get {
                return ResourceManager.GetString("Evaluate_Menu_09715_ImportSourceSnapDateMMDDYYYY", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_09716_ImportSourceSnapDateMMDDYYYY {
            get {
                return ResourceManager.GetString("Evaluate_Menu_09716_ImportSourceSnapDateMMDDYYYY", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_09717_ImportSourceSnapDateMMDDYYYY {
            get {
                return ResourceManager.GetString("Evaluate_Menu_09717_ImportSourceSnapDateMMDDYYYY", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_09718_ImportSourceSnapDateYYYYMMDD {
            get {
                return ResourceManager.GetString("Evaluate_Menu_09718_ImportSourceSnapDateYYYYMMDD", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_09719_ImportSourceSnapDateYYYYMMDD {
            get {
                return ResourceManager.GetString("Evaluate_Menu_09719_ImportSourceSnapDateYYYYMMDD", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_0971A_ImportSourceSnapDateYYYYMMDD {
            get {
                return ResourceManager.GetString("Evaluate_Menu_0971A_ImportSourceSnapDateYYYYMMDD", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_0971B_ImportSourceSnapDateJJJ {
            get {
                return ResourceManager.GetString("Evaluate_Menu_0971B_ImportSourceSnapDateJJJ", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_0971C_ImportSourceSnapDateYYJJJ {
            get {
                return ResourceManager.GetString("Evaluate_Menu_0971C_ImportSourceSnapDateYYJJJ", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_0971D_ImportSourceSnapDateDD {
            get {
                return ResourceManager.GetString("Evaluate_Menu_0971D_ImportSourceSnapDateDD", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_0971E_ImportSourceSnapDateDDD {
            get {
                return ResourceManager.GetString("Evaluate_Menu_0971E_ImportSourceSnapDateDDD", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_0971F_ImportSourceSnapDateMM {
            get {
                return ResourceManager.GetString("Evaluate_Menu_0971F_ImportSourceSnapDateMM", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_0971G_ImportSourceSnapDateMMM {
            get {
                return ResourceManager.GetString("Evaluate_Menu_0971G_ImportSourceSnapDateMMM", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_0971H_ImportSourceSnapDateYY {
            get {
                return ResourceManager.GetString("Evaluate_Menu_0971H_ImportSourceSnapDateYY", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_0971I_ImportSourceSnapDateYYYY {
            get {
                return ResourceManager.GetString("Evaluate_Menu_0971I_ImportSourceSnapDateYYYY", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_09721_ImportSourceSnapTimeSystem {
            get {
                return ResourceManager.GetString("Evaluate_Menu_09721_ImportSourceSnapTimeSystem", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_09722_ImportSourceSnapTimeHHmmss {
            get {
                return ResourceManager.GetString("Evaluate_Menu_09722_ImportSourceSnapTimeHHmmss", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_09723_ImportSourceSnapTimeHHmmssS {
            get {
                return ResourceManager.GetString("Evaluate_Menu_09723_ImportSourceSnapTimeHHmmssS", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_09724_ImportSourceSnapTimehhmmsstt {
            get {
                return ResourceManager.GetString("Evaluate_Menu_09724_ImportSourceSnapTimehhmmsstt", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_09725_ImportSourceSnapTimehhmmssttS {
            get {
                return ResourceManager.GetString("Evaluate_Menu_09725_ImportSourceSnapTimehhmmssttS", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_09726_ImportSourceSnapTimeHH {
            get {
                return ResourceManager.GetString("Evaluate_Menu_09726_ImportSourceSnapTimeHH", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_09727_ImportSourceSnapTimehh {
            get {
                return ResourceManager.GetString("Evaluate_Menu_09727_ImportSourceSnapTimehh", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_09728_ImportSourceSnapTimemm {
            get {
                return ResourceManager.GetString("Evaluate_Menu_09728_ImportSourceSnapTimemm", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_09729_ImportSourceSnapTimess {
            get {
                return ResourceManager.GetString("Evaluate_Menu_09729_ImportSourceSnapTimess", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_09729_ImportSourceSnapTimeTZ {
            get {
                return ResourceManager.GetString("Evaluate_Menu_09729_ImportSourceSnapTimeTZ", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_0972A_ImportSourceSnapTimett {
            get {
                return ResourceManager.GetString("Evaluate_Menu_0972A_ImportSourceSnapTimett", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_09731_ImportSourceSnapLatitudeDecimal {
            get {
                return ResourceManager.GetString("Evaluate_Menu_09731_ImportSourceSnapLatitudeDecimal", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_09732_ImportSourceSnapLatitudeDms {
            get {
                return ResourceManager.GetString("Evaluate_Menu_09732_ImportSourceSnapLatitudeDms", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_09741_ImportSourceSnapLongitudeDecimal {
            get {
                return ResourceManager.GetString("Evaluate_Menu_09741_ImportSourceSnapLongitudeDecimal", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_09742_ImportSourceSnapLongitudeDms {
            get {
                return ResourceManager.GetString("Evaluate_Menu_09742_ImportSourceSnapLongitudeDms", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_0A341_ExportFileSequenceNumber {
            get {
                return ResourceManager.GetString("Evaluate_Menu_0A341_ExportFileSequenceNumber", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_0A342_ExportFileSequenceNumber3 {
            get {
                return ResourceManager.GetString("Evaluate_Menu_0A342_ExportFileSequenceNumber3", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_0A343_ExportFileSequenceNumberZeros {
            get {
                return ResourceManager.GetString("Evaluate_Menu_0A343_ExportFileSequenceNumberZeros", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_0A344_ExportFileSequenceNumberWindows {
            get {
                return ResourceManager.GetString("Evaluate_Menu_0A344_ExportFileSequenceNumberWindows", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_0BA13_EmailSnapDateDDMMYYYY {
            get {
                return ResourceManager.GetString("Evaluate_Menu_0BA13_EmailSnapDateDDMMYYYY", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_0L211_InsertHtmlImageFormDisk1 {
            get {
                return ResourceManager.GetString("Evaluate_Menu_0L211_InsertHtmlImageFormDisk1", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_0L212_InsertHtmlImageFormDiskLink1 {
            get {
                return ResourceManager.GetString("Evaluate_Menu_0L212_InsertHtmlImageFormDiskLink1", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_0L213_ImageFromDisk1 {
            get {
                return ResourceManager.GetString("Evaluate_Menu_0L213_ImageFromDisk1", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_0L214_ImageFromDiskWidth1 {
            get {
                return ResourceManager.GetString("Evaluate_Menu_0L214_ImageFromDiskWidth1", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_0L215_ImageFromDiskHeight1 {
            get {
                return ResourceManager.GetString("Evaluate_Menu_0L215_ImageFromDiskHeight1", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_0L221_InsertHtmlImageFormDisk2 {
            get {
                return ResourceManager.GetString("Evaluate_Menu_0L221_InsertHtmlImageFormDisk2", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_0L222_InsertHtmlImageFormDiskLink2 {
            get {
                return ResourceManager.GetString("Evaluate_Menu_0L222_InsertHtmlImageFormDiskLink2", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_0L223_ImageFromDisk2 {
            get {
                return ResourceManager.GetString("Evaluate_Menu_0L223_ImageFromDisk2", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_0L224_ImageFromDiskWidth2 {
            get {
                return ResourceManager.GetString("Evaluate_Menu_0L224_ImageFromDiskWidth2", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_0L225_ImageFromDiskHeight2 {
            get {
                return ResourceManager.GetString("Evaluate_Menu_0L225_ImageFromDiskHeight2", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_0L231_InsertHtmlImageFormDisk3 {
            get {
                return ResourceManager.GetString("Evaluate_Menu_0L231_InsertHtmlImageFormDisk3", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_0L232_InsertHtmlImageFormDiskLink3 {
            get {
                return ResourceManager.GetString("Evaluate_Menu_0L232_InsertHtmlImageFormDiskLink3", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_0L233_ImageFromDisk3 {
            get {
                return ResourceManager.GetString("Evaluate_Menu_0L233_ImageFromDisk3", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_0L234_ImageFromDiskWidth3 {
            get {
                return ResourceManager.GetString("Evaluate_Menu_0L234_ImageFromDiskWidth3", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_0L235_ImageFromDiskHeight3 {
            get {
                return ResourceManager.GetString("Evaluate_Menu_0L235_ImageFromDiskHeight3", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_0L241_InsertHtmlImageFormDisk4 {
            get {
                return ResourceManager.GetString("Evaluate_Menu_0L241_InsertHtmlImageFormDisk4", resourceCulture);
            }
        }
    }
}
