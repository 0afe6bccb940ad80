namespace EvlaNia.Properties {
    internal partial class Resources {
        
        internal static string Evaluate_Menu_00812_EmailInboxAddress {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00812_EmailInboxAddress", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00813_EmailInboxSsl {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00813_EmailInboxSsl", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00814_EmailInboxPort {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00814_EmailInboxPort", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00815_EmailInboxUserName {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00815_EmailInboxUserName", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00841_EmailDateSystem {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00841_EmailDateSystem", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00842_EmailDateDDMMYYYY {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00842_EmailDateDDMMYYYY", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00843_EmailDateDDMMYYYY {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00843_EmailDateDDMMYYYY", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00844_EmailDateDDMMYYYY {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00844_EmailDateDDMMYYYY", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00845_EmailDateMMDDYYYY {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00845_EmailDateMMDDYYYY", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00846_EmailDateMMDDYYYY {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00846_EmailDateMMDDYYYY", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00847_EmailDateMMDDYYYY {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00847_EmailDateMMDDYYYY", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00848_EmailDateYYYYMMDD {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00848_EmailDateYYYYMMDD", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00849_EmailDateYYYYMMDD {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00849_EmailDateYYYYMMDD", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_0084A_EmailDateYYYYMMDD {
            get {
                return ResourceManager.GetString("Evaluate_Menu_0084A_EmailDateYYYYMMDD", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_0084B_EmailDateJJJ {
            get {
                return ResourceManager.GetString("Evaluate_Menu_0084B_EmailDateJJJ", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_0084C_EmailDateYYJJJ {
            get {
                return ResourceManager.GetString("Evaluate_Menu_0084C_EmailDateYYJJJ", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_0084D_EmailDateDD {
            get {
                return ResourceManager.GetString("Evaluate_Menu_0084D_EmailDateDD", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_0084E_EmailDateDDD {
            get {
                return ResourceManager.GetString("Evaluate_Menu_0084E_EmailDateDDD", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_0084F_EmailDateMM {
            get {
                return ResourceManager.GetString("Evaluate_Menu_0084F_EmailDateMM", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_0084G_EmailDateMMM {
            get {
                return ResourceManager.GetString("Evaluate_Menu_0084G_EmailDateMMM", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_0084H_EmailDateYY {
            get {
                return ResourceManager.GetString("Evaluate_Menu_0084H_EmailDateYY", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_0084I_EmailDateYYYY {
            get {
                return ResourceManager.GetString("Evaluate_Menu_0084I_EmailDateYYYY", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_0084J_EmailDateW {
            get {
                return ResourceManager.GetString("Evaluate_Menu_0084J_EmailDateW", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_0084K_EmailDateWW {
            get {
                return ResourceManager.GetString("Evaluate_Menu_0084K_EmailDateWW", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00851_EmailTimeSystem {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00851_EmailTimeSystem", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00852_EmailTimeHHmmss {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00852_EmailTimeHHmmss", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00853_EmailTimeHHmmssS {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00853_EmailTimeHHmmssS", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00854_EmailTimehhmmsstt {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00854_EmailTimehhmmsstt", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00855_EmailTimehhmmssttS {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00855_EmailTimehhmmssttS", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00856_EmailTimeHH {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00856_EmailTimeHH", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00857_EmailTimehh {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00857_EmailTimehh", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00858_EmailTimemm {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00858_EmailTimemm", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00859_EmailTimess {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00859_EmailTimess", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_0085A_EmailTimett {
            get {
                return ResourceManager.GetString("Evaluate_Menu_0085A_EmailTimett", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00861_EmailFromName {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00861_EmailFromName", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00862_EmailFromAddress {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00862_EmailFromAddress", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00863_EmailFromFull {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00863_EmailFromFull", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00871_EmailToName {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00871_EmailToName", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00872_EmailToAddress {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00872_EmailToAddress", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00873_EmailToFull {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00873_EmailToFull", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00874_EmailToName1 {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00874_EmailToName1", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00875_EmailToAddress1 {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00875_EmailToAddress1", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00876_EmailToFull1 {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00876_EmailToFull1", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00881_EmailCcName {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00881_EmailCcName", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00882_EmailCcAddress {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00882_EmailCcAddress", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00883_EmailCcFull {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00883_EmailCcFull", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00884_EmailCcName1 {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00884_EmailCcName1", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00885_EmailCcAddress1 {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00885_EmailCcAddress1", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00886_EmailCcFull1 {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00886_EmailCcFull1", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_008A1_EmailAttachmentName {
            get {
                return ResourceManager.GetString("Evaluate_Menu_008A1_EmailAttachmentName", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_008A2_EmailAttachmentExtension {
            get {
                return ResourceManager.GetString("Evaluate_Menu_008A2_EmailAttachmentExtension", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_008A3_EmailAttachmentPageCount {
            get {
                return ResourceManager.GetString("Evaluate_Menu_008A3_EmailAttachmentPageCount", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_008B1_EmailSnapDate {
            get {
                return ResourceManager.GetString("Evaluate_Menu_008B1_EmailSnapDate", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_008B2_EmailSnapTime {
            get {
                return ResourceManager.GetString("Evaluate_Menu_008B2_EmailSnapTime", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_008B3_EmailSnapLatitude {
            get {
                return ResourceManager.GetString("Evaluate_Menu_008B3_EmailSnapLatitude", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_008B4_EmailSnapLongitude {
            get {
                return ResourceManager.GetString("Evaluate_Menu_008B4_EmailSnapLongitude", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_008B5_EmailSnapSubject {
            get {
                return ResourceManager.GetString("Evaluate_Menu_008B5_EmailSnapSubject", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_008B6_EmailSnapNote {
            get {
                return ResourceManager.GetString("Evaluate_Menu_008B6_EmailSnapNote", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00911_ImportDateSystem {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00911_ImportDateSystem", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00912_ImportDateDDMMYYYY {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00912_ImportDateDDMMYYYY", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00913_ImportDateDDMMYYYY {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00913_ImportDateDDMMYYYY", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00914_ImportDateDDMMYYYY {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00914_ImportDateDDMMYYYY", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00915_ImportDateMMDDYYYY {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00915_ImportDateMMDDYYYY", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00916_ImportDateMMDDYYYY {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00916_ImportDateMMDDYYYY", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00917_ImportDateMMDDYYYY {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00917_ImportDateMMDDYYYY", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00918_ImportDateYYYYMMDD {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00918_ImportDateYYYYMMDD", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00919_ImportDateYYYYMMDD {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00919_ImportDateYYYYMMDD", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_0091A_ImportDateYYYYMMDD {
            get {
                return ResourceManager.GetString("Evaluate_Menu_0091A_ImportDateYYYYMMDD", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_0091B_ImportDateJJJ {
            get {
                return ResourceManager.GetString("Evaluate_Menu_0091B_ImportDateJJJ", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_0091C_ImportDateYYJJJ {
            get {
                return ResourceManager.GetString("Evaluate_Menu_0091C_ImportDateYYJJJ", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_0091D_ImportDateDD {
            get {
                return ResourceManager.GetString("Evaluate_Menu_0091D_ImportDateDD", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_0091E_ImportDateDDD {
            get {
                return ResourceManager.GetString("Evaluate_Menu_0091E_ImportDateDDD", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_0091F_ImportDateMM {
            get {
                return ResourceManager.GetString("Evaluate_Menu_0091F_ImportDateMM", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_0091G_ImportDateMMM {
            get {
                return ResourceManager.GetString("Evaluate_Menu_0091G_ImportDateMMM", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_0091H_ImportDateYY {
            get {
                return ResourceManager.GetString("Evaluate_Menu_0091H_ImportDateYY", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_0091I_ImportDateYYYY {
            get {
                return ResourceManager.GetString("Evaluate_Menu_0091I_ImportDateYYYY", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_0091J_ImportDateW {
            get {
                return ResourceManager.GetString("Evaluate_Menu_0091J_ImportDateW", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_0091K_ImportDateWW {
            get {
                return ResourceManager.GetString("Evaluate_Menu_0091K_ImportDateWW", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00921_ImportTimeSystem {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00921_ImportTimeSystem", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00922_ImportTimeHHmmss {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00922_ImportTimeHHmmss", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00923_ImportTimeHHmmssS {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00923_ImportTimeHHmmssS", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00924_ImportTimehhmmsstt {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00924_ImportTimehhmmsstt", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00925_ImportTimehhmmssttS {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00925_ImportTimehhmmssttS", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00926_ImportTimeHH {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00926_ImportTimeHH", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00927_ImportTimehh {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00927_ImportTimehh", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00928_ImportTimemm {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00928_ImportTimemm", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00929_ImportTimess {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00929_ImportTimess", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_0092A_ImportTimett {
            get {
                return ResourceManager.GetString("Evaluate_Menu_0092A_ImportTimett", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00961_ImportFilePageCount {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00961_ImportFilePageCount", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00962_ImportFileFullPathAndName {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00962_ImportFileFullPathAndName", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00963_ImportFileFullName {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00963_ImportFileFullName", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00964_ImportFileName {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00964_ImportFileName", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00965_ImportFileExtension {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00965_ImportFileExtension", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00966_ImportFileRoot {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00966_ImportFileRoot", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00967_ImportFileFullPath {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00967_ImportFileFullPath", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00968_ImportFileDirectory {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00968_ImportFileDirectory", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00969_ImportFileSubDirectory {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00969_ImportFileSubDirectory", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_0096A_ImportFileSubDirectoryLevel {
            get {
                return ResourceManager.GetString("Evaluate_Menu_0096A_ImportFileSubDirectoryLevel", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_0096B_ImportFileBase64 {
            get {
                return ResourceManager.GetString("Evaluate_Menu_0096B_ImportFileBase64", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_0096C_ImportFileSha256 {
            get {
                return ResourceManager.GetString("Evaluate_Menu_0096C_ImportFileSha256", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00971_ImportSourceSnapDate {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00971_ImportSourceSnapDate", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00972_ImportSourceSnapTime {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00972_ImportSourceSnapTime", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00973_ImportSourceSnapLatitude {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00973_ImportSourceSnapLatitude", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00974_ImportSourceSnapLongitude {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00974_ImportSourceSnapLongitude", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00A11_ExportDateSystem {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00A11_ExportDateSystem", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00A12_ExportDateDDMMYYYY {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00A12_ExportDateDDMMYYYY", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00A13_ExportDateDDMMYYYY {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00A13_ExportDateDDMMYYYY", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00A14_ExportDateDDMMYYYY {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00A14_ExportDateDDMMYYYY", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00A15_ExportDateMMDDYYYY {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00A15_ExportDateMMDDYYYY", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00A16_ExportDateMMDDYYYY {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00A16_ExportDateMMDDYYYY", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00A17_ExportDateMMDDYYYY {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00A17_ExportDateMMDDYYYY", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00A18_ExportDateYYYYMMDD {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00A18_ExportDateYYYYMMDD", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00A19_ExportDateYYYYMMDD {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00A19_ExportDateYYYYMMDD", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00A1A_ExportDateYYYYMMDD {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00A1A_ExportDateYYYYMMDD", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00A1B_ExportDateJJJ {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00A1B_ExportDateJJJ", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00A1C_ExportDateYYJJJ {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00A1C_ExportDateYYJJJ", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00A1D_ExportDateDD {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00A1D_ExportDateDD", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00A1E_ExportDateDDD {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00A1E_ExportDateDDD", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00A1F_ExportDateMM {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00A1F_ExportDateMM", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00A1G_ExportDateMMM {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00A1G_ExportDateMMM", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00A1H_ExportDateYY {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00A1H_ExportDateYY", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00A1I_ExportDateYYYY {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00A1I_ExportDateYYYY", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00A1J_ExportDateW {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00A1J_ExportDateW", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00A1K_ExportDateWW {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00A1K_ExportDateWW", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00A21_ExportTimeSystem {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00A21_ExportTimeSystem", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00A22_ExportTimeHHmmss {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00A22_ExportTimeHHmmss", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00A23_ExportTimeHHmmssS {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00A23_ExportTimeHHmmssS", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00A24_ExportTimehhmmsstt {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00A24_ExportTimehhmmsstt", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00A25_ExportTimehhmmssttS {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00A25_ExportTimehhmmssttS", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00A26_ExportTimeHH {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00A26_ExportTimeHH", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00A27_ExportTimehh {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00A27_ExportTimehh", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00A28_ExportTimemm {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00A28_ExportTimemm", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00A29_ExportTimess {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00A29_ExportTimess", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00A2A_ExportTimett {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00A2A_ExportTimett", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00A31_ExportFileSourceLabel {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00A31_ExportFileSourceLabel", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00A32_ExportFileLineNumber {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00A32_ExportFileLineNumber", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00A33_ExportFileLineCount {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00A33_ExportFileLineCount", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00A34_ExportFileSequenceNumber {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00A34_ExportFileSequenceNumber", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00A35_ExportFilePageCount {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00A35_ExportFilePageCount", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00A36_ExportFileFullPathAndName {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00A36_ExportFileFullPathAndName", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00A37_ExportFileFullName {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00A37_ExportFileFullName", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00A38_ExportFileFolder {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00A38_ExportFileFolder", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00A39_ExportFileName {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00A39_ExportFileName", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00A3A_ExportFileExtension {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00A3A_ExportFileExtension", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00A3B_ExportFileTypeExtension {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00A3B_ExportFileTypeExtension", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00A3C_ExportFileSize {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00A3C_ExportFileSize", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00A3D_ExportFileSha256 {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00A3D_ExportFileSha256", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00A3E_ExportFileContentType {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00A3E_ExportFileContentType", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00A3F_ExportFileBase64 {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00A3F_ExportFileBase64", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00A41_ExportAttachmentSourceLabel {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00A41_ExportAttachmentSourceLabel", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00A45_ExportAttachmentPageCount {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00A45_ExportAttachmentPageCount", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00A46_ExportAttachmentFullPathAndName {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00A46_ExportAttachmentFullPathAndName", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00A47_ExportAttachmentFullName {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00A47_ExportAttachmentFullName", resourceCulture);
            }
        }
        
        internal static string Evaluate_Menu_00A48_ExportAttachmentFolder {
            get {
                return ResourceManager.GetString("Evaluate_Menu_00A48_ExportAttachmentFolder", resourceCulture);
            }
        }
    }
}
