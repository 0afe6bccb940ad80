/*
 * Converts templates, literal text mixed with brace-delimited value names, into evaluated text
 * blocks and back into display text. Normalize turns localized text into an array that alternates
 * literal text and tag entries of the form "Tag,param,...". Formula splits the tag entries, and
 * Evaluate asks OptionValue for each part and joins the results into a Block. Derived classes
 * supply the menu through Options and Label; FinalizeMenu expands field, column and exporter
 * entries and checks that each tagged option can be evaluated. SaveStandardPreviewSettings must
 * store the server, document and page context before tags that read it are validated or evaluated.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Globalization;
using EvlaNia.Properties;
using EvlaNia.Document;
using EvlaNia.Actions;
using System.Net.Mail;
using RaltaVik;
using RaltaVik.Extensions;
using System.Diagnostics.Contracts;
using EvlaNia.MetaServer;
using EvlaNia.Text;
using EvlaNia.Actions.ExportToFolder.Formatter;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Pdf;
using DevExpress.Office.History;

namespace EvlaNia.Evaluate
{
	/// <summary>
	/// Holds one parsed formula plus the context it is evaluated against. Evaluate overwrites m_Now
	/// and m_IndexFile on every run, and FinalizeMenu can replace m_ColumnValues, so results depend
	/// on which of these calls ran before. The derived class decides the menu and can override
	/// OptionValue to handle tags that this class rejects with NotAStandardOptionException.
	/// </summary>
	public abstract class EvaluateText
	{
		/// <summary>
		/// When true, OptionValue hands values back without passing them through Block.Escape, so
		/// ContentType has no effect.
		/// </summary>
		public bool m_Raw = false;
		/// <summary>
		/// Chooses the character filter applied to each evaluated part and whether FinalizeMenu
		/// keeps OptionLevelSeparator. It is also passed to Block.Text wherever the text of a
		/// field, column or exporter value is needed.
		/// </summary>
		public SyntaxType Syntax;
		/// <summary>
		/// When false, Evaluate holds a SoF6 tag as a private marker, which later becomes either
		/// the word Base64 or the point where the index file calls AppendFile. When true, SoF6 is
		/// evaluated in place like any other tag.
		/// </summary>
		public bool m_InlineBase64;

		public AppSettings AppSettings;

		/// <summary>
		/// Each option takes the submenu path it appears under (null for the top level), its
		/// display name from the resources and the tag stored in normalized formulas. Several
		/// options share one tag, and Value chooses the variant from the tag's parameter, such as
		/// the format after CuDa. Options with an empty tag are skipped by FinalizeMenu's check.
		/// </summary>
		public EvaluateOption OptionSeparator = new EvaluateOption();
		public EvaluateOption OptionClear = new EvaluateOption(null, Resources.Evaluate_Menu_00001_Clear, "");
		public EvaluateOption OptionLevelSeparator = new EvaluateOption(null, Resources.Evaluate_Menu_00002_LevelSeparator, "");

		public EvaluateOption OptionMyText = new EvaluateOption(null, Resources.Evaluate_Menu_00003_MyText, "");
		public EvaluateOption OptionContentType = new EvaluateOption(null, Resources.Evaluate_Menu_00003_ContentType, "");
		public EvaluateOption OptionApplicationJson = new EvaluateOption(null, Resources.Evaluate_Menu_00003_ApplicationJson, "");
		public EvaluateOption OptionTextXml = new EvaluateOption(null, Resources.Evaluate_Menu_00003_TextXml, "");

		public EvaluateOption OptionBraces = new EvaluateOption(null, Resources.Evaluate_Menu_00004_Braces, "");
		/// <summary>
		/// ChSp takes an optional count that ValidateParameters limits to 0 through 100; Spaces
		/// turns it into that many spaces, or one space when there is no count. ChTb always yields
		/// a single tab.
		/// </summary>
		public EvaluateOption OptionSpace = new EvaluateOption(null, Resources.Evaluate_Menu_00004_Space, "ChSp");
		public EvaluateOption OptionTab = new EvaluateOption(null, Resources.Evaluate_Menu_00004_Tab, "ChTb");
		public EvaluateOption OptionJson = new EvaluateOption(null, Resources.Evaluate_Menu_00004_Json, "");
		public EvaluateOption OptionStar = new EvaluateOption(null, Resources.Evaluate_Menu_00004_Star, "");
		public EvaluateOption OptionQuestionMark = new EvaluateOption(null, Resources.Evaluate_Menu_00004_QuestionMark, "");

		/// <summary>
		/// ReCo reads the stored document's RepeatCounter, so it needs SaveStandardPreviewSettings
		/// to have been given a document.
		/// </summary>
		public EvaluateOption OptionRepeatCounter = new EvaluateOption(null, Resources.Evaluate_Menu_00004_RepeatCounter, "ReCo");

		/// <summary>
		/// The three line tags never reach the output as values. Evaluate swaps them for private
		/// markers and resolves them only after every part has been joined, because line numbers
		/// and the line count are known only then.
		/// </summary>
		public EvaluateOption OptionLineSeparator = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00004_Line }, Resources.Evaluate_Menu_00041_LineSeparator, "TxLS");
		public EvaluateOption OptionLineNumber = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00004_Line }, Resources.Evaluate_Menu_00042_LineNumber, "TxLN");
		public EvaluateOption OptionLineCount = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00004_Line }, Resources.Evaluate_Menu_00043_LineCount, "TxLC");

		/// <summary>
		/// Along with the space, tab, line and current date and time tags, these are answered by
		/// the base Value without a stored document; they read m_ServerInfo. The two unit entries
		/// with an empty tag can't be typed into a formula.
		/// </summary>
		public EvaluateOption OptionServerUserName = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00005_System, Resources.Evaluate_Menu_00051_Server }, Resources.Evaluate_Menu_00511_ServerUserName, "UsNa");
		public EvaluateOption OptionServerComputerName = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00005_System, Resources.Evaluate_Menu_00051_Server }, Resources.Evaluate_Menu_00512_ServerComputerName, "CoNa");
		public EvaluateOption OptionServerVersion = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00005_System, Resources.Evaluate_Menu_00051_Server }, Resources.Evaluate_Menu_00513_ServerVersion, "MSVr");
		public EvaluateOption OptionUnitOfLength = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00005_System, Resources.Evaluate_Menu_00051_Server }, Resources.Evaluate_Menu_00514_UnitOfLength, "SyUL");
		public EvaluateOption OptionUnitOfLengthIn = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00005_System, Resources.Evaluate_Menu_00051_Server }, Resources.Evaluate_Menu_00515_UnitOfLengthIn, "");
		public EvaluateOption OptionUnitOfLengthCm = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00005_System, Resources.Evaluate_Menu_00051_Server }, Resources.Evaluate_Menu_00516_UnitOfLengthCm, "");

		/// <summary>
		/// Operator options read the stored document's Validated record. The two working-time
		/// options return a placeholder in Validate mode and otherwise a TimeSpan from
		/// ValidationTime, formatted by ConvertTimeSpan.
		/// </summary>
		public EvaluateOption OptionOperatorUserName = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00005_System, Resources.Evaluate_Menu_00052_Operator }, Resources.Evaluate_Menu_00521_OperatorUserName, "VUNa");
		public EvaluateOption OptionOperatorComputerName = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00005_System, Resources.Evaluate_Menu_00052_Operator }, Resources.Evaluate_Menu_00522_OperatorComputerName, "VCNa");
		public EvaluateOption OptionOperatorWorkingTime = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00005_System, Resources.Evaluate_Menu_00052_Operator }, Resources.Evaluate_Menu_00523_OperatorWorkingTime, "OLWT");
		public EvaluateOption OptionOperatorTotalWorkingTime = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00005_System, Resources.Evaluate_Menu_00052_Operator }, Resources.Evaluate_Menu_00524_OperatorTotalWorkingTime, "OTWT");

		/// <summary>
		/// All current-date options carry CuDa and are told apart by the format parameter, which
		/// ValidateParametersDate restricts to a fixed list. Entries with an empty tag can't be
		/// typed into a formula: NormalizeValueName would yield an empty tag, and
		/// ValidateParameters refuses it.
		/// </summary>
		public EvaluateOption OptionCurrentDateSystem = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00005_System, Resources.Evaluate_Menu_00053_CurrentDate }, Resources.Evaluate_Menu_00531_CurrentDateSystem, "CuDa");
		public EvaluateOption OptionCurrentDateDDMMYYYY = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00005_System, Resources.Evaluate_Menu_00053_CurrentDate }, Resources.Evaluate_Menu_00532_CurrentDateDDMMYYYY, "CuDa");
		public EvaluateOption OptionCurrentDateDDMMYYYYS = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00005_System, Resources.Evaluate_Menu_00053_CurrentDate }, Resources.Evaluate_Menu_00533_CurrentDateDDMMYYYY, "");
		public EvaluateOption OptionCurrentDateDDMMYYYYD = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00005_System, Resources.Evaluate_Menu_00053_CurrentDate }, Resources.Evaluate_Menu_00534_CurrentDateDDMMYYYY, "");

		public EvaluateOption OptionCurrentDateMMDDYYYY = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00005_System, Resources.Evaluate_Menu_00053_CurrentDate }, Resources.Evaluate_Menu_00535_CurrentDateMMDDYYYY, "CuDa");
		public EvaluateOption OptionCurrentDateMMDDYYYYS = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00005_System, Resources.Evaluate_Menu_00053_CurrentDate }, Resources.Evaluate_Menu_00536_CurrentDateMMDDYYYY, "");
		public EvaluateOption OptionCurrentDateMMDDYYYYD = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00005_System, Resources.Evaluate_Menu_00053_CurrentDate }, Resources.Evaluate_Menu_00537_CurrentDateMMDDYYYY, "");

		public EvaluateOption OptionCurrentDateYYYYMMDD = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00005_System, Resources.Evaluate_Menu_00053_CurrentDate }, Resources.Evaluate_Menu_00538_CurrentDateYYYYMMDD, "CuDa");
		public EvaluateOption OptionCurrentDateYYYYMMDDS = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00005_System, Resources.Evaluate_Menu_00053_CurrentDate }, Resources.Evaluate_Menu_00539_CurrentDateYYYYMMDD, "");
		public EvaluateOption OptionCurrentDateYYYYMMDDD = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00005_System, Resources.Evaluate_Menu_00053_CurrentDate }, Resources.Evaluate_Menu_0053A_CurrentDateYYYYMMDD, "");

		public EvaluateOption OptionCurrentDateJJJ = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00005_System, Resources.Evaluate_Menu_00053_CurrentDate }, Resources.Evaluate_Menu_0053B_CurrentDateJJJ, "CuDa");
		public EvaluateOption OptionCurrentDateYYJJJ = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00005_System, Resources.Evaluate_Menu_00053_CurrentDate }, Resources.Evaluate_Menu_0053C_CurrentDateYYJJJ, "CuDa");

		public EvaluateOption OptionCurrentDateDD = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00005_System, Resources.Evaluate_Menu_00053_CurrentDate }, Resources.Evaluate_Menu_0053D_CurrentDateDD, "CuDa");
		public EvaluateOption OptionCurrentDateDDD = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00005_System, Resources.Evaluate_Menu_00053_CurrentDate }, Resources.Evaluate_Menu_0053E_CurrentDateDDD, "CuDa");

		public EvaluateOption OptionCurrentDateMM = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00005_System, Resources.Evaluate_Menu_00053_CurrentDate }, Resources.Evaluate_Menu_0053F_CurrentDateMM, "CuDa");
		public EvaluateOption OptionCurrentDateMMM = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00005_System, Resources.Evaluate_Menu_00053_CurrentDate }, Resources.Evaluate_Menu_0053G_CurrentDateMMM, "CuDa");

		public EvaluateOption OptionCurrentDateYY = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00005_System, Resources.Evaluate_Menu_00053_CurrentDate }, Resources.Evaluate_Menu_0053H_CurrentDateYY, "CuDa");
		public EvaluateOption OptionCurrentDateYYYY = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00005_System, Resources.Evaluate_Menu_00053_CurrentDate }, Resources.Evaluate_Menu_0053I_CurrentDateYYYY, "CuDa");

		public EvaluateOption OptionCurrentDateW = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00005_System, Resources.Evaluate_Menu_00053_CurrentDate }, Resources.Evaluate_Menu_0053J_CurrentDateW, "CuDa");
		public EvaluateOption OptionCurrentDateWW = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00005_System, Resources.Evaluate_Menu_00053_CurrentDate }, Resources.Evaluate_Menu_0053K_CurrentDateWW, "CuDa");

		/// <summary>
		/// Current-time options share CuTi, and ValidateParametersTime limits their format
		/// parameter. Date and time both read m_Now, which Evaluate sets once per run, so every tag
		/// in one formula sees the same instant.
		/// </summary>
		public EvaluateOption OptionCurrentTimeSystem = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00005_System, Resources.Evaluate_Menu_00054_CurrentTime }, Resources.Evaluate_Menu_00541_CurrentTimeSystem, "CuTi");
		public EvaluateOption OptionCurrentTimeHHmmss = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00005_System, Resources.Evaluate_Menu_00054_CurrentTime }, Resources.Evaluate_Menu_00542_CurrentTimeHHmmss, "CuTi");
		public EvaluateOption OptionCurrentTimeHHmmssS = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00005_System, Resources.Evaluate_Menu_00054_CurrentTime }, Resources.Evaluate_Menu_00543_CurrentTimeHHmmssS, "");
		public EvaluateOption OptionCurrentTimehhmmsstt = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00005_System, Resources.Evaluate_Menu_00054_CurrentTime }, Resources.Evaluate_Menu_00544_CurrentTimehhmmsstt, "CuTi");
		public EvaluateOption OptionCurrentTimehhmmssttS = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00005_System, Resources.Evaluate_Menu_00054_CurrentTime }, Resources.Evaluate_Menu_00545_CurrentTimehhmmssttS, "");
		public EvaluateOption OptionCurrentTimeHH = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00005_System, Resources.Evaluate_Menu_00054_CurrentTime }, Resources.Evaluate_Menu_00546_CurrentTimeHH, "CuTi");
		public EvaluateOption OptionCurrentTimehh = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00005_System, Resources.Evaluate_Menu_00054_CurrentTime }, Resources.Evaluate_Menu_00547_CurrentTimehh, "CuTi");
		public EvaluateOption OptionCurrentTimemm = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00005_System, Resources.Evaluate_Menu_00054_CurrentTime }, Resources.Evaluate_Menu_00548_CurrentTimemm, "CuTi");
		public EvaluateOption OptionCurrentTimess = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00005_System, Resources.Evaluate_Menu_00054_CurrentTime }, Resources.Evaluate_Menu_00549_CurrentTimess, "CuTi");
		public EvaluateOption OptionCurrentTimett = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00005_System, Resources.Evaluate_Menu_00054_CurrentTime }, Resources.Evaluate_Menu_0054A_CurrentTimett, "CuTi");

		/// <summary>
		/// The base Value has no case for TkNa, nor for many tags below, such as the attachment,
		/// import-file and export-file tags other than dates and times, and the image and Mk tags.
		/// They raise NotAStandardOptionException from a default branch, so FinalizeMenu fails on
		/// them unless OptionValue is overridden.
		/// </summary>
		public EvaluateOption OptionTaskName = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00006_Task }, Resources.Evaluate_Menu_00061_TaskName, "TkNa");
		public EvaluateOption OptionWorkflowName = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00006_Workflow }, Resources.Evaluate_Menu_00061_WorkflowName, "WoNa");

		/// <summary>
		/// Document options are evaluated from m_Document and from the number and count strings
		/// prepared by SaveStandardPreviewSettings.
		/// </summary>
		public EvaluateOption OptionDocumentUniqueId = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00007_Document }, Resources.Evaluate_Menu_00071_DocumentUniqueId, "DcUI");
		public EvaluateOption OptionDocumentRejectReasonNumber = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00007_Document, Resources.Evaluate_Menu_00072_DocumentReject }, Resources.Evaluate_Menu_00721_DocumentRejectReasonNumber, "EmEN");
		public EvaluateOption OptionDocumentRejectReason = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00007_Document, Resources.Evaluate_Menu_00072_DocumentReject }, Resources.Evaluate_Menu_00722_DocumentRejectReason, "EmEL");
		public EvaluateOption OptionDocumentNumber = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00007_Document }, Resources.Evaluate_Menu_00073_DocumentNumber, "DcDN");
		public EvaluateOption OptionDocumentCount = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00007_Document }, Resources.Evaluate_Menu_00074_DocumentCount, "DcDC");
		/// <summary>
		/// TxPN is resolved like the line tags, after joining, from the separate page index or from
		/// the line's own source page. The text Value returns for it is replaced before output.
		/// </summary>
		public EvaluateOption OptionDocumentPageNumber = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00007_Document, Resources.Evaluate_Menu_00075_Page }, Resources.Evaluate_Menu_00751_DocumentPageNumber, "TxPN");
		public EvaluateOption OptionDocumentPageCount = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00007_Document, Resources.Evaluate_Menu_00075_Page }, Resources.Evaluate_Menu_00752_DocumentPageCount, "DcPC");
		public EvaluateOption OptionDocumentPageWidth = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00007_Document, Resources.Evaluate_Menu_00075_Page }, Resources.Evaluate_Menu_00753_DocumentPageWidth, "DcPW");
		public EvaluateOption OptionDocumentPageHeight = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00007_Document, Resources.Evaluate_Menu_00075_Page }, Resources.Evaluate_Menu_00754_DocumentPageHeight, "DcPH");
		public EvaluateOption OptionDocumentFileSize = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00007_Document }, Resources.Evaluate_Menu_00077_DocumentFileSize, "DcFS");
		public EvaluateOption OptionDocumentDominantLanguage = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00007_Document }, Resources.Evaluate_Menu_00078_DocumentDominantLanguage, "DcDL");
        public EvaluateOption OptionDocumentSource = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00007_Document }, Resources.Evaluate_Menu_00079_DocumentSource, "DcSo");
        public EvaluateOption OptionDocumentType = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00007_Document }, Resources.Evaluate_Menu_0007A_DocumentImportedFileType, "DcTy");
		public EvaluateOption OptionDocumentPdfType = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00007_Document }, Resources.Evaluate_Menu_0007B_DocumentProcessedPdfType, "DcPT");
		public EvaluateOption OptionDocumentSha256 = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00007_Document }, Resources.Evaluate_Menu_0007C_DocumentProcessedSha256, "DcS2");
		public EvaluateOption OptionDocumentPdfCompliance = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00007_Document }, Resources.Evaluate_Menu_0007D_DocumentPdfCompliance, "DcAC");

		/// <summary>
		/// Inbox options read the ImapServer taken from the document's email. EmIS casts the stored
		/// Security value to Rebex.Net.SslMode, so the enum name is printed instead of a number.
		/// </summary>
		public EvaluateOption OptionEmailInboxName = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00008_Email, Resources.Evaluate_Menu_00081_EmailInbox }, Resources.Evaluate_Menu_00811_EmailInboxName, "EmIN");
		public EvaluateOption OptionEmailInboxAddress = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00008_Email, Resources.Evaluate_Menu_00081_EmailInbox }, Resources.Evaluate_Menu_00812_EmailInboxAddress, "EmIA");
		public EvaluateOption OptionEmailInboxSsl = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00008_Email, Resources.Evaluate_Menu_00081_EmailInbox }, Resources.Evaluate_Menu_00813_EmailInboxSsl, "EmIS");
		public EvaluateOption OptionEmailInboxPort = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00008_Email, Resources.Evaluate_Menu_00081_EmailInbox }, Resources.Evaluate_Menu_00814_EmailInboxPort, "EmIP");
		public EvaluateOption OptionEmailInboxUserName = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00008_Email, Resources.Evaluate_Menu_00081_EmailInbox }, Resources.Evaluate_Menu_00815_EmailInboxUserName, "EmIU");
		public EvaluateOption OptionEmailUniqueId = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00008_Email }, Resources.Evaluate_Menu_00082_EmailUniqueId, "EmUI");
		public EvaluateOption OptionEmailImportCondition = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00008_Email }, Resources.Evaluate_Menu_00083_EmailImportCondition, "EmIC");
		public EvaluateOption OptionEmailDateSystem = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00008_Email, Resources.Evaluate_Menu_00084_EmailDate }, Resources.Evaluate_Menu_00841_EmailDateSystem, "EmDa");
		public EvaluateOption OptionEmailDateDDMMYYYY = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00008_Email, Resources.Evaluate_Menu_00084_EmailDate }, Resources.Evaluate_Menu_00842_EmailDateDDMMYYYY, "EmDa");
		public EvaluateOption OptionEmailDateDDMMYYYYS = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00008_Email, Resources.Evaluate_Menu_00084_EmailDate }, Resources.Evaluate_Menu_00843_EmailDateDDMMYYYY, "");
		public EvaluateOption OptionEmailDateDDMMYYYYD = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00008_Email, Resources.Evaluate_Menu_00084_EmailDate }, Resources.Evaluate_Menu_00844_EmailDateDDMMYYYY, "");
		public EvaluateOption OptionEmailDateMMDDYYYY = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00008_Email, Resources.Evaluate_Menu_00084_EmailDate }, Resources.Evaluate_Menu_00845_EmailDateMMDDYYYY, "EmDa");
		public EvaluateOption OptionEmailDateMMDDYYYYS = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00008_Email, Resources.Evaluate_Menu_00084_EmailDate }, Resources.Evaluate_Menu_00846_EmailDateMMDDYYYY, "");
		public EvaluateOption OptionEmailDateMMDDYYYYD = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00008_Email, Resources.Evaluate_Menu_00084_EmailDate }, Resources.Evaluate_Menu_00847_EmailDateMMDDYYYY, "");
		public EvaluateOption OptionEmailDateYYYYMMDD = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00008_Email, Resources.Evaluate_Menu_00084_EmailDate }, Resources.Evaluate_Menu_00848_EmailDateYYYYMMDD, "EmDa");
		public EvaluateOption OptionEmailDateYYYYMMDDS = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00008_Email, Resources.Evaluate_Menu_00084_EmailDate }, Resources.Evaluate_Menu_00849_EmailDateYYYYMMDD, "");
		public EvaluateOption OptionEmailDateYYYYMMDDD = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00008_Email, Resources.Evaluate_Menu_00084_EmailDate }, Resources.Evaluate_Menu_0084A_EmailDateYYYYMMDD, "");
		public EvaluateOption OptionEmailDateJJJ = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00008_Email, Resources.Evaluate_Menu_00084_EmailDate }, Resources.Evaluate_Menu_0084B_EmailDateJJJ, "EmDa");
		public EvaluateOption OptionEmailDateYYJJJ = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00008_Email, Resources.Evaluate_Menu_00084_EmailDate }, Resources.Evaluate_Menu_0084C_EmailDateYYJJJ, "EmDa");
		public EvaluateOption OptionEmailDateDD = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00008_Email, Resources.Evaluate_Menu_00084_EmailDate }, Resources.Evaluate_Menu_0084D_EmailDateDD, "EmDa");
		public EvaluateOption OptionEmailDateDDD = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00008_Email, Resources.Evaluate_Menu_00084_EmailDate }, Resources.Evaluate_Menu_0084E_EmailDateDDD, "EmDa");
		public EvaluateOption OptionEmailDateMM = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00008_Email, Resources.Evaluate_Menu_00084_EmailDate }, Resources.Evaluate_Menu_0084F_EmailDateMM, "EmDa");
		public EvaluateOption OptionEmailDateMMM = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00008_Email, Resources.Evaluate_Menu_00084_EmailDate }, Resources.Evaluate_Menu_0084G_EmailDateMMM, "EmDa");
		public EvaluateOption OptionEmailDateYY = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00008_Email, Resources.Evaluate_Menu_00084_EmailDate }, Resources.Evaluate_Menu_0084H_EmailDateYY, "EmDa");
		public EvaluateOption OptionEmailDateYYYY = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00008_Email, Resources.Evaluate_Menu_00084_EmailDate }, Resources.Evaluate_Menu_0084I_EmailDateYYYY, "EmDa");
		public EvaluateOption OptionEmailDateW = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00008_Email, Resources.Evaluate_Menu_00084_EmailDate }, Resources.Evaluate_Menu_0084J_EmailDateW, "EmDa");
		public EvaluateOption OptionEmailDateWW = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00008_Email, Resources.Evaluate_Menu_00084_EmailDate }, Resources.Evaluate_Menu_0084K_EmailDateWW, "EmDa");
		public EvaluateOption OptionEmailTimeSystem = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00008_Email, Resources.Evaluate_Menu_00085_EmailTime }, Resources.Evaluate_Menu_00851_EmailTimeSystem, "EmTi");
		public EvaluateOption OptionEmailTimeHHmmss = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00008_Email, Resources.Evaluate_Menu_00085_EmailTime }, Resources.Evaluate_Menu_00852_EmailTimeHHmmss, "EmTi");
		public EvaluateOption OptionEmailTimeHHmmssS = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00008_Email, Resources.Evaluate_Menu_00085_EmailTime }, Resources.Evaluate_Menu_00853_EmailTimeHHmmssS, "");
		public EvaluateOption OptionEmailTimehhmmsstt = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00008_Email, Resources.Evaluate_Menu_00085_EmailTime }, Resources.Evaluate_Menu_00854_EmailTimehhmmsstt, "EmTi");
		public EvaluateOption OptionEmailTimehhmmssttS = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00008_Email, Resources.Evaluate_Menu_00085_EmailTime }, Resources.Evaluate_Menu_00855_EmailTimehhmmssttS, "");
		public EvaluateOption OptionEmailTimeHH = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00008_Email, Resources.Evaluate_Menu_00085_EmailTime }, Resources.Evaluate_Menu_00856_EmailTimeHH, "EmTi");
		public EvaluateOption OptionEmailTimehh = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00008_Email, Resources.Evaluate_Menu_00085_EmailTime }, Resources.Evaluate_Menu_00857_EmailTimehh, "EmTi");
		public EvaluateOption OptionEmailTimemm = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00008_Email, Resources.Evaluate_Menu_00085_EmailTime }, Resources.Evaluate_Menu_00858_EmailTimemm, "EmTi");
		public EvaluateOption OptionEmailTimess = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00008_Email, Resources.Evaluate_Menu_00085_EmailTime }, Resources.Evaluate_Menu_00859_EmailTimess, "EmTi");
		public EvaluateOption OptionEmailTimett = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00008_Email, Resources.Evaluate_Menu_00085_EmailTime }, Resources.Evaluate_Menu_0085A_EmailTimett, "EmTi");

		public EvaluateOption OptionEmailFromName = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00008_Email, Resources.Evaluate_Menu_00086_EmailFrom }, Resources.Evaluate_Menu_00861_EmailFromName, "EmFN");
		public EvaluateOption OptionEmailFromAddress = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00008_Email, Resources.Evaluate_Menu_00086_EmailFrom }, Resources.Evaluate_Menu_00862_EmailFromAddress, "EmFA");
		public EvaluateOption OptionEmailFromFull = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00008_Email, Resources.Evaluate_Menu_00086_EmailFrom }, Resources.Evaluate_Menu_00863_EmailFromFull, "EmFF");
		public EvaluateOption OptionEmailToName = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00008_Email, Resources.Evaluate_Menu_00087_EmailTo }, Resources.Evaluate_Menu_00871_EmailToName, "EmTN");
		public EvaluateOption OptionEmailToAddress = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00008_Email, Resources.Evaluate_Menu_00087_EmailTo }, Resources.Evaluate_Menu_00872_EmailToAddress, "EmTA");
		public EvaluateOption OptionEmailToFull = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00008_Email, Resources.Evaluate_Menu_00087_EmailTo }, Resources.Evaluate_Menu_00873_EmailToFull, "EmTF");
		/// <summary>
		/// The numbered To and Cc options reuse the plain tags. The parameter picks one recipient
		/// by its one-based position from 1 to 20, while 0 or no parameter joins all of them.
		/// </summary>
		public EvaluateOption OptionEmailToName1 = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00008_Email, Resources.Evaluate_Menu_00087_EmailTo }, Resources.Evaluate_Menu_00874_EmailToName1, "EmTN");
		public EvaluateOption OptionEmailToAddress1 = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00008_Email, Resources.Evaluate_Menu_00087_EmailTo }, Resources.Evaluate_Menu_00875_EmailToAddress1, "EmTA");
		public EvaluateOption OptionEmailToFull1 = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00008_Email, Resources.Evaluate_Menu_00087_EmailTo }, Resources.Evaluate_Menu_00876_EmailToFull1, "EmTF");
		public EvaluateOption OptionEmailCcName = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00008_Email, Resources.Evaluate_Menu_00088_EmailCc }, Resources.Evaluate_Menu_00881_EmailCcName, "EmCN");
		public EvaluateOption OptionEmailCcAddress = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00008_Email, Resources.Evaluate_Menu_00088_EmailCc }, Resources.Evaluate_Menu_00882_EmailCcAddress, "EmCA");
		public EvaluateOption OptionEmailCcFull = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00008_Email, Resources.Evaluate_Menu_00088_EmailCc }, Resources.Evaluate_Menu_00883_EmailCcFull, "EmCF");
		public EvaluateOption OptionEmailCcName1 = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00008_Email, Resources.Evaluate_Menu_00088_EmailCc }, Resources.Evaluate_Menu_00884_EmailCcName1, "EmCN");
		public EvaluateOption OptionEmailCcAddress1 = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00008_Email, Resources.Evaluate_Menu_00088_EmailCc }, Resources.Evaluate_Menu_00885_EmailCcAddress1, "EmCA");
		public EvaluateOption OptionEmailCcFull1 = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00008_Email, Resources.Evaluate_Menu_00088_EmailCc }, Resources.Evaluate_Menu_00886_EmailCcFull1, "EmCF");
		public EvaluateOption OptionEmailSubject = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00008_Email }, Resources.Evaluate_Menu_00089_EmailSubject, "EmSu");
		public EvaluateOption OptionEmailAttName = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00008_Email, Resources.Evaluate_Menu_0008A_EmailAttachment }, Resources.Evaluate_Menu_008A1_EmailAttachmentName, "AtFN");
		public EvaluateOption OptionEmailAttExtension = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00008_Email, Resources.Evaluate_Menu_0008A_EmailAttachment }, Resources.Evaluate_Menu_008A2_EmailAttachmentExtension, "AtEx");
		public EvaluateOption OptionEmailAttPageCount = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00008_Email, Resources.Evaluate_Menu_0008A_EmailAttachment }, Resources.Evaluate_Menu_008A3_EmailAttachmentPageCount, "AtPC");
		public EvaluateOption OptionEmailAttachments = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00008_Email }, Resources.Evaluate_Menu_0008B_EmailAttachments, "EmAt");
		public EvaluateOption OptionEmailBody = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00008_Email }, Resources.Evaluate_Menu_0008C_EmailBody, "EmBy");

		/// <summary>
		/// Import dates and times read the document's ImportDate and follow the same format rules
		/// as the current date and time.
		/// </summary>
		public EvaluateOption OptionImportDateSystem = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00009_Import, Resources.Evaluate_Menu_00091_ImportDate }, Resources.Evaluate_Menu_00911_ImportDateSystem, "ImDa");
		public EvaluateOption OptionImportDateDDMMYYYY = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00009_Import, Resources.Evaluate_Menu_00091_ImportDate }, Resources.Evaluate_Menu_00912_ImportDateDDMMYYYY, "ImDa");
		public EvaluateOption OptionImportDateDDMMYYYYS = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00009_Import, Resources.Evaluate_Menu_00091_ImportDate }, Resources.Evaluate_Menu_00913_ImportDateDDMMYYYY, "");
		public EvaluateOption OptionImportDateDDMMYYYYD = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00009_Import, Resources.Evaluate_Menu_00091_ImportDate }, Resources.Evaluate_Menu_00914_ImportDateDDMMYYYY, "");
		public EvaluateOption OptionImportDateMMDDYYYY = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00009_Import, Resources.Evaluate_Menu_00091_ImportDate }, Resources.Evaluate_Menu_00915_ImportDateMMDDYYYY, "ImDa");
		public EvaluateOption OptionImportDateMMDDYYYYS = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00009_Import, Resources.Evaluate_Menu_00091_ImportDate }, Resources.Evaluate_Menu_00916_ImportDateMMDDYYYY, "");
		public EvaluateOption OptionImportDateMMDDYYYYD = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00009_Import, Resources.Evaluate_Menu_00091_ImportDate }, Resources.Evaluate_Menu_00917_ImportDateMMDDYYYY, "");
		public EvaluateOption OptionImportDateYYYYMMDD = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00009_Import, Resources.Evaluate_Menu_00091_ImportDate }, Resources.Evaluate_Menu_00918_ImportDateYYYYMMDD, "ImDa");
		public EvaluateOption OptionImportDateYYYYMMDDS = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00009_Import, Resources.Evaluate_Menu_00091_ImportDate }, Resources.Evaluate_Menu_00919_ImportDateYYYYMMDD, "");
		public EvaluateOption OptionImportDateYYYYMMDDD = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00009_Import, Resources.Evaluate_Menu_00091_ImportDate }, Resources.Evaluate_Menu_0091A_ImportDateYYYYMMDD, "");
		public EvaluateOption OptionImportDateJJJ = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00009_Import, Resources.Evaluate_Menu_00091_ImportDate }, Resources.Evaluate_Menu_0091B_ImportDateJJJ, "ImDa");
		public EvaluateOption OptionImportDateYYJJJ = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00009_Import, Resources.Evaluate_Menu_00091_ImportDate }, Resources.Evaluate_Menu_0091C_ImportDateYYJJJ, "ImDa");
		public EvaluateOption OptionImportDateDD = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00009_Import, Resources.Evaluate_Menu_00091_ImportDate }, Resources.Evaluate_Menu_0091D_ImportDateDD, "ImDa");
		public EvaluateOption OptionImportDateDDD = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00009_Import, Resources.Evaluate_Menu_00091_ImportDate }, Resources.Evaluate_Menu_0091E_ImportDateDDD, "ImDa");
		public EvaluateOption OptionImportDateMM = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00009_Import, Resources.Evaluate_Menu_00091_ImportDate }, Resources.Evaluate_Menu_0091F_ImportDateMM, "ImDa");
		public EvaluateOption OptionImportDateMMM = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00009_Import, Resources.Evaluate_Menu_00091_ImportDate }, Resources.Evaluate_Menu_0091G_ImportDateMMM, "ImDa");
		public EvaluateOption OptionImportDateYY = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00009_Import, Resources.Evaluate_Menu_00091_ImportDate }, Resources.Evaluate_Menu_0091H_ImportDateYY, "ImDa");
		public EvaluateOption OptionImportDateYYYY = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00009_Import, Resources.Evaluate_Menu_00091_ImportDate }, Resources.Evaluate_Menu_0091I_ImportDateYYYY, "ImDa");
		public EvaluateOption OptionImportDateW = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00009_Import, Resources.Evaluate_Menu_00091_ImportDate }, Resources.Evaluate_Menu_0091J_ImportDateW, "ImDa");
		public EvaluateOption OptionImportDateWW = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00009_Import, Resources.Evaluate_Menu_00091_ImportDate }, Resources.Evaluate_Menu_0091K_ImportDateWW, "ImDa");
		public EvaluateOption OptionImportTimeSystem = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00009_Import, Resources.Evaluate_Menu_00092_ImportTime }, Resources.Evaluate_Menu_00921_ImportTimeSystem, "ImTi");
		public EvaluateOption OptionImportTimeHHmmss = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00009_Import, Resources.Evaluate_Menu_00092_ImportTime }, Resources.Evaluate_Menu_00922_ImportTimeHHmmss, "ImTi");
		public EvaluateOption OptionImportTimeHHmmssS = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00009_Import, Resources.Evaluate_Menu_00092_ImportTime }, Resources.Evaluate_Menu_00923_ImportTimeHHmmssS, "");
		public EvaluateOption OptionImportTimehhmmsstt = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00009_Import, Resources.Evaluate_Menu_00092_ImportTime }, Resources.Evaluate_Menu_00924_ImportTimehhmmsstt, "ImTi");
		public EvaluateOption OptionImportTimehhmmssttS = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00009_Import, Resources.Evaluate_Menu_00092_ImportTime }, Resources.Evaluate_Menu_00925_ImportTimehhmmssttS, "");
		public EvaluateOption OptionImportTimeHH = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00009_Import, Resources.Evaluate_Menu_00092_ImportTime }, Resources.Evaluate_Menu_00926_ImportTimeHH, "ImTi");
		public EvaluateOption OptionImportTimehh = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00009_Import, Resources.Evaluate_Menu_00092_ImportTime }, Resources.Evaluate_Menu_00927_ImportTimehh, "ImTi");
		public EvaluateOption OptionImportTimemm = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00009_Import, Resources.Evaluate_Menu_00092_ImportTime }, Resources.Evaluate_Menu_00928_ImportTimemm, "ImTi");
		public EvaluateOption OptionImportTimess = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00009_Import, Resources.Evaluate_Menu_00092_ImportTime }, Resources.Evaluate_Menu_00929_ImportTimess, "ImTi");
		public EvaluateOption OptionImportTimett = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00009_Import, Resources.Evaluate_Menu_00092_ImportTime }, Resources.Evaluate_Menu_0092A_ImportTimett, "ImTi");
		/// <summary>
		/// All ten subdirectory-level options share SoFS with the plain subdirectory option.
		/// </summary>
		public EvaluateOption OptionImportFilePageCount = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00009_Import, Resources.Evaluate_Menu_00096_ImportFile }, Resources.Evaluate_Menu_00961_ImportFilePageCount, "SoPC");
		public EvaluateOption OptionImportFileFullPathAndName = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00009_Import, Resources.Evaluate_Menu_00096_ImportFile }, Resources.Evaluate_Menu_00962_ImportFileFullPathAndName, "SoPN");
		public EvaluateOption OptionImportFileFullName = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00009_Import, Resources.Evaluate_Menu_00096_ImportFile }, Resources.Evaluate_Menu_00963_ImportFileFullName, "SoFF");
		public EvaluateOption OptionImportFileName = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00009_Import, Resources.Evaluate_Menu_00096_ImportFile }, Resources.Evaluate_Menu_00964_ImportFileName, "SoFN");
		public EvaluateOption OptionImportFileExtension = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00009_Import, Resources.Evaluate_Menu_00096_ImportFile }, Resources.Evaluate_Menu_00965_ImportFileExtension, "SoFE");
		public EvaluateOption OptionImportFileRoot = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00009_Import, Resources.Evaluate_Menu_00096_ImportFile }, Resources.Evaluate_Menu_00966_ImportFileRoot, "SoFR");
		public EvaluateOption OptionImportFileFullPath = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00009_Import, Resources.Evaluate_Menu_00096_ImportFile }, Resources.Evaluate_Menu_00967_ImportFileFullPath, "SoFP");
		public EvaluateOption OptionImportFileDirectory = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00009_Import, Resources.Evaluate_Menu_00096_ImportFile }, Resources.Evaluate_Menu_00968_ImportFileDirectory, "SoFD");
		public EvaluateOption OptionImportFileSubDirectory = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00009_Import, Resources.Evaluate_Menu_00096_ImportFile }, Resources.Evaluate_Menu_00969_ImportFileSubDirectory, "SoFS");
		public EvaluateOption OptionImportFileSubDirectoryLevel1 = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00009_Import, Resources.Evaluate_Menu_00096_ImportFile, Resources.Evaluate_Menu_0096A_ImportFileSubDirectoryLevel }, Resources.Evaluate_Menu_096B1_ImportFileSubDirectoryLevel1, "SoFS");
		public EvaluateOption OptionImportFileSubDirectoryLevel2 = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00009_Import, Resources.Evaluate_Menu_00096_ImportFile, Resources.Evaluate_Menu_0096A_ImportFileSubDirectoryLevel }, Resources.Evaluate_Menu_096B2_ImportFileSubDirectoryLevel2, "SoFS");
		public EvaluateOption OptionImportFileSubDirectoryLevel3 = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00009_Import, Resources.Evaluate_Menu_00096_ImportFile, Resources.Evaluate_Menu_0096A_ImportFileSubDirectoryLevel }, Resources.Evaluate_Menu_096B3_ImportFileSubDirectoryLevel3, "SoFS");
		public EvaluateOption OptionImportFileSubDirectoryLevel4 = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00009_Import, Resources.Evaluate_Menu_00096_ImportFile, Resources.Evaluate_Menu_0096A_ImportFileSubDirectoryLevel }, Resources.Evaluate_Menu_096B4_ImportFileSubDirectoryLevel4, "SoFS");
		public EvaluateOption OptionImportFileSubDirectoryLevel5 = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00009_Import, Resources.Evaluate_Menu_00096_ImportFile, Resources.Evaluate_Menu_0096A_ImportFileSubDirectoryLevel }, Resources.Evaluate_Menu_096B5_ImportFileSubDirectoryLevel5, "SoFS");
		public EvaluateOption OptionImportFileSubDirectoryLevel6 = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00009_Import, Resources.Evaluate_Menu_00096_ImportFile, Resources.Evaluate_Menu_0096A_ImportFileSubDirectoryLevel }, Resources.Evaluate_Menu_096B6_ImportFileSubDirectoryLevel6, "SoFS");
		public EvaluateOption OptionImportFileSubDirectoryLevel7 = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00009_Import, Resources.Evaluate_Menu_00096_ImportFile, Resources.Evaluate_Menu_0096A_ImportFileSubDirectoryLevel }, Resources.Evaluate_Menu_096B7_ImportFileSubDirectoryLevel7, "SoFS");
		public EvaluateOption OptionImportFileSubDirectoryLevel8 = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00009_Import, Resources.Evaluate_Menu_00096_ImportFile, Resources.Evaluate_Menu_0096A_ImportFileSubDirectoryLevel }, Resources.Evaluate_Menu_096B8_ImportFileSubDirectoryLevel8, "SoFS");
		public EvaluateOption OptionImportFileSubDirectoryLevel9 = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00009_Import, Resources.Evaluate_Menu_00096_ImportFile, Resources.Evaluate_Menu_0096A_ImportFileSubDirectoryLevel }, Resources.Evaluate_Menu_096B9_ImportFileSubDirectoryLevel9, "SoFS");
		public EvaluateOption OptionImportFileSubDirectoryLevel10 = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00009_Import, Resources.Evaluate_Menu_00096_ImportFile, Resources.Evaluate_Menu_0096A_ImportFileSubDirectoryLevel }, Resources.Evaluate_Menu_096BA_ImportFileSubDirectoryLevel10, "SoFS");
		public EvaluateOption OptionImportFileSha256 = new EvaluateOption(new string[] { Resources.Evaluate_Menu_00009_Import, Resources.Evaluate_Menu_00096_ImportFile }, Resources.Evaluate_Menu_0096C_ImportFileSha256, "ImS2");

		/// <summary>
		/// For export dates and times, Value calls InitializeExportDate on the document first when
		/// evaluating, but not when validating.
		/// </summary>
		public EvaluateOption OptionExportFileDateSystem = new EvaluateOption(new string[] { Resources.Evaluate_Menu_0000A_Export, Resources.Evaluate_Menu_000A1_ExportFileDate }, Resources.Evaluate_Menu_00A11_ExportDateSystem, "ExDa");
		public EvaluateOption OptionExportFileDateDDMMYYYY = new EvaluateOption(new string[] { Resources.Evaluate_Menu_0000A_Export, Resources.Evaluate_Menu_000A1_ExportFileDate }, Resources.Evaluate_Menu_00A12_ExportDateDDMMYYYY, "ExDa");
		public EvaluateOption OptionExportFileDateDDMMYYYYS = new EvaluateOption(new string[] { Resources.Evaluate_Menu_0000A_Export, Resources.Evaluate_Menu_000A1_ExportFileDate }, Resources.Evaluate_Menu_00A13_ExportDateDDMMYYYY, "");
		public EvaluateOption OptionExportFileDateDDMMYYYYD = new EvaluateOption(new string[] { Resources.Evaluate_Menu_0000A_Export, Resources.Evaluate_Menu_000A1_ExportFileDate }, Resources.Evaluate_Menu_00A14_ExportDateDDMMYYYY, "");
		public EvaluateOption OptionExportFileDateMMDDYYYY = new EvaluateOption(new string[] { Resources.Evaluate_Menu_0000A_Export, Resources.Evaluate_Menu_000A1_ExportFileDate }, Resources.Evaluate_Menu_00A15_ExportDateMMDDYYYY, "ExDa");
		public EvaluateOption OptionExportFileDateMMDDYYYYS = new EvaluateOption(new string[] { Resources.Evaluate_Menu_0000A_Export, Resources.Evaluate_Menu_000A1_ExportFileDate }, Resources.Evaluate_Menu_00A16_ExportDateMMDDYYYY, "");
		public EvaluateOption OptionExportFileDateMMDDYYYYD = new EvaluateOption(new string[] { Resources.Evaluate_Menu_0000A_Export, Resources.Evaluate_Menu_000A1_ExportFileDate }, Resources.Evaluate_Menu_00A17_ExportDateMMDDYYYY, "");
		public EvaluateOption OptionExportFileDateYYYYMMDD = new EvaluateOption(new string[] { Resources.Evaluate_Menu_0000A_Export, Resources.Evaluate_Menu_000A1_ExportFileDate }, Resources.Evaluate_Menu_00A18_ExportDateYYYYMMDD, "ExDa");
		public EvaluateOption OptionExportFileDateYYYYMMDDS = new EvaluateOption(new string[] { Resources.Evaluate_Menu_0000A_Export, Resources.Evaluate_Menu_000A1_ExportFileDate }, Resources.Evaluate_Menu_00A19_ExportDateYYYYMMDD, "");
		public EvaluateOption OptionExportFileDateYYYYMMDDD = new EvaluateOption(new string[] { Resources.Evaluate_Menu_0000A_Export, Resources.Evaluate_Menu_000A1_ExportFileDate }, Resources.Evaluate_Menu_00A1A_ExportDateYYYYMMDD, "");
		public EvaluateOption OptionExportFileDateJJJ = new EvaluateOption(new string[] { Resources.Evaluate_Menu_0000A_Export, Resources.Evaluate_Menu_000A1_ExportFileDate }, Resources.Evaluate_Menu_00A1B_ExportDateJJJ, "ExDa");
		public EvaluateOption OptionExportFileDateYYJJJ = new EvaluateOption(new string[] { Resources.Evaluate_Menu_0000A_Export, Resources.Evaluate_Menu_000A1_ExportFileDate }, Resources.Evaluate_Menu_00A1C_ExportDateYYJJJ, "ExDa");
		public EvaluateOption OptionExportFileDateDD = new EvaluateOption(new string[] { Resources.Evaluate_Menu_0000A_Export, Resources.Evaluate_Menu_000A1_ExportFileDate }, Resources.Evaluate_Menu_00A1D_ExportDateDD, "ExDa");
		public EvaluateOption OptionExportFileDateDDD = new EvaluateOption(new string[] { Resources.Evaluate_Menu_0000A_Export, Resources.Evaluate_Menu_000A1_ExportFileDate }, Resources.Evaluate_Menu_00A1E_ExportDateDDD, "ExDa");
		public EvaluateOption OptionExportFileDateMM = new EvaluateOption(new string[] { Resources.Evaluate_Menu_0000A_Export, Resources.Evaluate_Menu_000A1_ExportFileDate }, Resources.Evaluate_Menu_00A1F_ExportDateMM, "ExDa");
		public EvaluateOption OptionExportFileDateMMM = new EvaluateOption(new string[] { Resources.Evaluate_Menu_0000A_Export, Resources.Evaluate_Menu_000A1_ExportFileDate }, Resources.Evaluate_Menu_00A1G_ExportDateMMM, "ExDa");
		public EvaluateOption OptionExportFileDateYY = new EvaluateOption(new string[] { Resources.Evaluate_Menu_0000A_Export, Resources.Evaluate_Menu_000A1_ExportFileDate }, Resources.Evaluate_Menu_00A1H_ExportDateYY, "ExDa");
		public EvaluateOption OptionExportFileDateYYYY = new EvaluateOption(new string[] { Resources.Evaluate_Menu_0000A_Export, Resources.Evaluate_Menu_000A1_ExportFileDate }, Resources.Evaluate_Menu_00A1I_ExportDateYYYY, "ExDa");
		public EvaluateOption OptionExportFileDateW = new EvaluateOption(new string[] { Resources.Evaluate_Menu_0000A_Export, Resources.Evaluate_Menu_000A1_ExportFileDate }, Resources.Evaluate_Menu_00A1J_ExportDateW, "ExDa");
		public EvaluateOption OptionExportFileDateWW = new EvaluateOption(new string[] { Resources.Evaluate_Menu_0000A_Export, Resources.Evaluate_Menu_000A1_ExportFileDate }, Resources.Evaluate_Menu_00A1K_ExportDateWW, "ExDa");
		public EvaluateOption OptionExportFileTimeSystem = new EvaluateOption(new string[] { Resources.Evaluate_Menu_0000A_Export, Resources.Evaluate_Menu_000A2_ExportFileTime }, Resources.Evaluate_Menu_00A21_ExportTimeSystem, "ExTi");
		public EvaluateOption OptionExportFileTimeHHmmss = new EvaluateOption(new string[] { Resources.Evaluate_Menu_0000A_Export, Resources.Evaluate_Menu_000A2_ExportFileTime }, Resources.Evaluate_Menu_00A22_ExportTimeHHmmss, "ExTi");
		public EvaluateOption OptionExportFileTimeHHmmssS = new EvaluateOption(new string[] { Resources.Evaluate_Menu_0000A_Export, Resources.Evaluate_Menu_000A2_ExportFileTime }, Resources.Evaluate_Menu_00A23_ExportTimeHHmmssS, "");
		public EvaluateOption OptionExportFileTimehhmmsstt = new EvaluateOption(new string[] { Resources.Evaluate_Menu_0000A_Export, Resources.Evaluate_Menu_000A2_ExportFileTime }, Resources.Evaluate_Menu_00A24_ExportTimehhmmsstt, "ExTi");
		public EvaluateOption OptionExportFileTimehhmmssttS = new EvaluateOption(new string[] { Resources.Evaluate_Menu_0000A_Export, Resources.Evaluate_Menu_000A2_ExportFileTime }, Resources.Evaluate_Menu_00A25_ExportTimehhmmssttS, "");
		public EvaluateOption OptionExportFileTimeHH = new EvaluateOption(new string[] { Resources.Evaluate_Menu_0000A_Export, Resources.Evaluate_Menu_000A2_ExportFileTime }, Resources.Evaluate_Menu_00A26_ExportTimeHH, "ExTi");
		public EvaluateOption OptionExportFileTimehh = new EvaluateOption(new string[] { Resources.Evaluate_Menu_0000A_Export, Resources.Evaluate_Menu_000A2_ExportFileTime }, Resources.Evaluate_Menu_00A27_ExportTimehh, "ExTi");
		public EvaluateOption OptionExportFileTimemm = new EvaluateOption(new string[] { Resources.Evaluate_Menu_0000A_Export, Resources.Evaluate_Menu_000A2_ExportFileTime }, Resources.Evaluate_Menu_00A28_ExportTimemm, "ExTi");
		public EvaluateOption OptionExportFileTimess = new EvaluateOption(new string[] { Resources.Evaluate_Menu_0000A_Export, Resources.Evaluate_Menu_000A2_ExportFileTime }, Resources.Evaluate_Menu_00A29_ExportTimess, "ExTi");
		public EvaluateOption OptionExportFileTimett = new EvaluateOption(new string[] { Resources.Evaluate_Menu_0000A_Export, Resources.Evaluate_Menu_000A2_ExportFileTime }, Resources.Evaluate_Menu_00A2A_ExportTimett, "ExTi");
		public EvaluateOption OptionExportFileSourceLabel = new EvaluateOption(new string[] { Resources.Evaluate_Menu_0000A_Export, Resources.Evaluate_Menu_000A3_ExportFile }, Resources.Evaluate_Menu_00A31_ExportFileSourceLabel, "SoLa");
		public EvaluateOption OptionExportFileLineNumber = new EvaluateOption(new string[] { Resources.Evaluate_Menu_0000A_Export, Resources.Evaluate_Menu_000A3_ExportFile }, Resources.Evaluate_Menu_00A32_ExportFileLineNumber, "ExLN");
		public EvaluateOption OptionExportFileLineCount = new EvaluateOption(new string[] { Resources.Evaluate_Menu_0000A_Export, Resources.Evaluate_Menu_000A3_ExportFile }, Resources.Evaluate_Menu_00A33_ExportFileLineCount, "ExLC");
		public EvaluateOption OptionExportFileSeqNumber = new EvaluateOption(new string[] { Resources.Evaluate_Menu_0000A_Export, Resources.Evaluate_Menu_000A3_ExportFile, Resources.Evaluate_Menu_00A34_ExportFileSequenceNumber }, Resources.Evaluate_Menu_0A341_ExportFileSequenceNumber, "SeNu");
		public EvaluateOption OptionExportFileSeqNumber3 = new EvaluateOption(new string[] { Resources.Evaluate_Menu_0000A_Export, Resources.Evaluate_Menu_000A3_ExportFile, Resources.Evaluate_Menu_00A34_ExportFileSequenceNumber }, Resources.Evaluate_Menu_0A342_ExportFileSequenceNumber3, "SeNu");
		public EvaluateOption OptionExportFileSeqNumberZeros = new EvaluateOption(new string[] { Resources.Evaluate_Menu_0000A_Export, Resources.Evaluate_Menu_000A3_ExportFile, Resources.Evaluate_Menu_00A34_ExportFileSequenceNumber }, Resources.Evaluate_Menu_0A343_ExportFileSequenceNumberZeros, "SNW0");
		public EvaluateOption OptionExportFileSeqNumberWindows = new EvaluateOption(new string[] { Resources.Evaluate_Menu_0000A_Export, Resources.Evaluate_Menu_000A3_ExportFile, Resources.Evaluate_Menu_00A34_ExportFileSequenceNumber }, Resources.Evaluate_Menu_0A344_ExportFileSequenceNumberWindows, "SNWS");
		public EvaluateOption OptionExportFilePageCount = new EvaluateOption(new string[] { Resources.Evaluate_Menu_0000A_Export, Resources.Evaluate_Menu_000A3_ExportFile }, Resources.Evaluate_Menu_00A35_ExportFilePageCount, "ExPC");
		public EvaluateOption OptionExportFileFullPathAndName = new EvaluateOption(new string[] { Resources.Evaluate_Menu_0000A_Export, Resources.Evaluate_Menu_000A3_ExportFile }, Resources.Evaluate_Menu_00A36_ExportFileFullPathAndName, "ExFF");
		public EvaluateOption OptionExportFileFullName = new EvaluateOption(new string[] { Resources.Evaluate_Menu_0000A_Export, Resources.Evaluate_Menu_000A3_ExportFile }, Resources.Evaluate_Menu_00A37_ExportFileFullName, "ExF2");
		public EvaluateOption OptionExportFileFolder = new EvaluateOption(new string[] { Resources.Evaluate_Menu_0000A_Export, Resources.Evaluate_Menu_000A3_ExportFile }, Resources.Evaluate_Menu_00A38_ExportFileFolder, "ExFD");
		public EvaluateOption OptionExportFileName = new EvaluateOption(new string[] { Resources.Evaluate_Menu_0000A_Export, Resources.Evaluate_Menu_000A3_ExportFile }, Resources.Evaluate_Menu_00A39_ExportFileName, "ExFN");
		public EvaluateOption OptionExportFileExtension = new EvaluateOption(new string[] { Resources.Evaluate_Menu_0000A_Export, Resources.Evaluate_Menu_000A3_ExportFile }, Resources.Evaluate_Menu_00A3A_ExportFileExtension, "ExFE");
		public EvaluateOption OptionExportFileTypeExtension = new EvaluateOption(new string[] { Resources.Evaluate_Menu_0000A_Export, Resources.Evaluate_Menu_000A3_ExportFile }, Resources.Evaluate_Menu_00A3B_ExportFileTypeExtension, "FTEx");
		public EvaluateOption OptionExportFileSize = new EvaluateOption(new string[] { Resources.Evaluate_Menu_0000A_Export, Resources.Evaluate_Menu_000A3_ExportFile }, Resources.Evaluate_Menu_00A3C_ExportFileSize, "SoFZ");
		public EvaluateOption OptionExportFileSha256 = new EvaluateOption(new string[] { Resources.Evaluate_Menu_0000A_Export, Resources.Evaluate_Menu_000A3_ExportFile }, Resources.Evaluate_Menu_00A3D_ExportFileSha256, "SoS2");
		public EvaluateOption OptionExportFileContentType = new EvaluateOption(new string[] { Resources.Evaluate_Menu_0000A_Export, Resources.Evaluate_Menu_000A3_ExportFile }, Resources.Evaluate_Menu_00A3E_ExportFileContentType, "SoFC");
		/// <summary>
		/// SoF6 is the one tag Evaluate treats specially when m_InlineBase64 is false.
		/// </summary>
		public EvaluateOption OptionExportFileBase64 = new EvaluateOption(new string[] { Resources.Evaluate_Menu_0000A_Export, Resources.Evaluate_Menu_000A3_ExportFile }, Resources.Evaluate_Menu_00A3F_ExportFileBase64, "SoF6");
		public EvaluateOption OptionExportAttSourceLabel = new EvaluateOption(new string[] { Resources.Evaluate_Menu_0000A_Export, Resources.Evaluate_Menu_000A4_ExportAttachment }, Resources.Evaluate_Menu_00A41_ExportAttachmentSourceLabel, "EALa");
		public EvaluateOption OptionExportAttPageCount = new EvaluateOption(new string[] { Resources.Evaluate_Menu_0000A_Export, Resources.Evaluate_Menu_000A4_ExportAttachment }, Resources.Evaluate_Menu_00A45_ExportAttachmentPageCount, "EAPC");
		public EvaluateOption OptionExportAttFullPathAndName = new EvaluateOption(new string[] { Resources.Evaluate_Menu_0000A_Export, Resources.Evaluate_Menu_000A4_ExportAttachment }, Resources.Evaluate_Menu_00A46_ExportAttachmentFullPathAndName, "EAFF");
		public EvaluateOption OptionExportAttFullName = new EvaluateOption(new string[] { Resources.Evaluate_Menu_0000A_Export, Resources.Evaluate_Menu_000A4_ExportAttachment }, Resources.Evaluate_Menu_00A47_ExportAttachmentFullName, "EAF2");
		public EvaluateOption OptionExportAttFolder = new EvaluateOption(new string[] { Resources.Evaluate_Menu_0000A_Export, Resources.Evaluate_Menu_000A4_ExportAttachment }, Resources.Evaluate_Menu_00A48_ExportAttachmentFolder, "EAFD");
		public EvaluateOption OptionExportAttName = new EvaluateOption(new string[] { Resources.Evaluate_Menu_0000A_Export, Resources.Evaluate_Menu_000A4_ExportAttachment }, Resources.Evaluate_Menu_00A49_ExportAttachmentName, "EAFN");
		public EvaluateOption OptionExportAttExtension = new EvaluateOption(new string[] { Resources.Evaluate_Menu_0000A_Export, Resources.Evaluate_Menu_000A4_ExportAttachment }, Resources.Evaluate_Menu_00A4A_ExportAttachmentExtension, "EAFE");
		/// <summary>
		/// Creation dates and times read the document's FileDate.
		/// </summary>
		public EvaluateOption OptionCreationDateSystem = new EvaluateOption(new string[] { Resources.Evaluate_Menu_0000B_Creation, Resources.Evaluate_Menu_000B1_CreationDate }, Resources.Evaluate_Menu_00B11_CreationDateSystem, "FCDa");
		public EvaluateOption OptionCreationDateDDMMYYYY = new EvaluateOption(new string[] { Resources.Evaluate_Menu_0000B_Creation, Resources.Evaluate_Menu_000B1_CreationDate }, Resources.Evaluate_Menu_00B12_CreationDateDDMMYYYY, "FCDa");
		public EvaluateOption OptionCreationDateDDMMYYYYS = new EvaluateOption(new string[] { Resources.Evaluate_Menu_0000B_Creation, Resources.Evaluate_Menu_000B1_CreationDate }, Resources.Evaluate_Menu_00B13_CreationDateDDMMYYYY, "");
		public EvaluateOption OptionCreationDateDDMMYYYYD = new EvaluateOption(new string[] { Resources.Evaluate_Menu_0000B_Creation, Resources.Evaluate_Menu_000B1_CreationDate }, Resources.Evaluate_Menu_00B14_CreationDateDDMMYYYY, "");
		public EvaluateOption OptionCreationDateMMDDYYYY = new EvaluateOption(new string[] { Resources.Evaluate_Menu_0000B_Creation, Resources.Evaluate_Menu_000B1_CreationDate }, Resources.Evaluate_Menu_00B15_CreationDateMMDDYYYY, "FCDa");
		public EvaluateOption OptionCreationDateMMDDYYYYS = new EvaluateOption(new string[] { Resources.Evaluate_Menu_0000B_Creation, Resources.Evaluate_Menu_000B1_CreationDate }, Resources.Evaluate_Menu_00B16_CreationDateMMDDYYYY, "");
		public EvaluateOption OptionCreationDateMMDDYYYYD = new EvaluateOption(new string[] { Resources.Evaluate_Menu_0000B_Creation, Resources.Evaluate_Menu_000B1_CreationDate }, Resources.Evaluate_Menu_00B17_CreationDateMMDDYYYY, "");
		public EvaluateOption OptionCreationDateYYYYMMDD = new EvaluateOption(new string[] { Resources.Evaluate_Menu_0000B_Creation, Resources.Evaluate_Menu_000B1_CreationDate }, Resources.Evaluate_Menu_00B18_CreationDateYYYYMMDD, "FCDa");
		public EvaluateOption OptionCreationDateYYYYMMDDS = new EvaluateOption(new string[] { Resources.Evaluate_Menu_0000B_Creation, Resources.Evaluate_Menu_000B1_CreationDate }, Resources.Evaluate_Menu_00B19_CreationDateYYYYMMDD, "");
		public EvaluateOption OptionCreationDateYYYYMMDDD = new EvaluateOption(new string[] { Resources.Evaluate_Menu_0000B_Creation, Resources.Evaluate_Menu_000B1_CreationDate }, Resources.Evaluate_Menu_00B1A_CreationDateYYYYMMDD, "");
		public EvaluateOption OptionCreationDateJJJ = new EvaluateOption(new string[] { Resources.Evaluate_Menu_0000B_Creation, Resources.Evaluate_Menu_000B1_CreationDate }, Resources.Evaluate_Menu_00B1B_CreationDateJJJ, "FCDa");
		public EvaluateOption OptionCreationDateYYJJJ = new EvaluateOption(new string[] { Resources.Evaluate_Menu_0000B_Creation, Resources.Evaluate_Menu_000B1_CreationDate }, Resources.Evaluate_Menu_00B1C_CreationDateYYJJJ, "FCDa");
		public EvaluateOption OptionCreationDateDD = new EvaluateOption(new string[] { Resources.Evaluate_Menu_0000B_Creation, Resources.Evaluate_Menu_000B1_CreationDate }, Resources.Evaluate_Menu_00B1D_CreationDateDD, "FCDa");
		public EvaluateOption OptionCreationDateDDD = new EvaluateOption(new string[] { Resources.Evaluate_Menu_0000B_Creation, Resources.Evaluate_Menu_000B1_CreationDate }, Resources.Evaluate_Menu_00B1E_CreationDateDDD, "FCDa");
		public EvaluateOption OptionCreationDateMM = new EvaluateOption(new string[] { Resources.Evaluate_Menu_0000B_Creation, Resources.Evaluate_Menu_000B1_CreationDate }, Resources.Evaluate_Menu_00B1F_CreationDateMM, "FCDa");
		public EvaluateOption OptionCreationDateMMM = new EvaluateOption(new string[] { Resources.Evaluate_Menu_0000B_Creation, Resources.Evaluate_Menu_000B1_CreationDate }, Resources.Evaluate_Menu_00B1G_CreationDateMMM, "FCDa");
		public EvaluateOption OptionCreationDateYY = new EvaluateOption(new string[] { Resources.Evaluate_Menu_0000B_Creation, Resources.Evaluate_Menu_000B1_CreationDate }, Resources.Evaluate_Menu_00B1H_CreationDateYY, "FCDa");
		public EvaluateOption OptionCreationDateYYYY = new EvaluateOption(new string[] { Resources.Evaluate_Menu_0000B_Creation, Resources.Evaluate_Menu_000B1_CreationDate }, Resources.Evaluate_Menu_00B1I_CreationDateYYYY, "FCDa");
		public EvaluateOption OptionCreationDateW = new EvaluateOption(new string[] { Resources.Evaluate_Menu_0000B_Creation, Resources.Evaluate_Menu_000B1_CreationDate }, Resources.Evaluate_Menu_00B1J_CreationDateW, "FCDa");
		public EvaluateOption OptionCreationDateWW = new EvaluateOption(new string[] { Resources.Evaluate_Menu_0000B_Creation, Resources.Evaluate_Menu_000B1_CreationDate }, Resources.Evaluate_Menu_00B1K_CreationDateWW, "FCDa");
		public EvaluateOption OptionCreationTimeSystem = new EvaluateOption(new string[] { Resources.Evaluate_Menu_0000B_Creation, Resources.Evaluate_Menu_000B2_CreationTime }, Resources.Evaluate_Menu_00B21_CreationTimeSystem, "FCTi");
		public EvaluateOption OptionCreationTimeHHmmss = new EvaluateOption(new string[] { Resources.Evaluate_Menu_0000B_Creation, Resources.Evaluate_Menu_000B2_CreationTime }, Resources.Evaluate_Menu_00B22_CreationTimeHHmmss, "FCTi");
		public EvaluateOption OptionCreationTimeHHmmssS = new EvaluateOption(new string[] { Resources.Evaluate_Menu_0000B_Creation, Resources.Evaluate_Menu_000B2_CreationTime }, Resources.Evaluate_Menu_00B23_CreationTimeHHmmssS, "");
		public EvaluateOption OptionCreationTimehhmmsstt = new EvaluateOption(new string[] { Resources.Evaluate_Menu_0000B_Creation, Resources.Evaluate_Menu_000B2_CreationTime }, Resources.Evaluate_Menu_00B24_CreationTimehhmmsstt, "FCTi");
		public EvaluateOption OptionCreationTimehhmmssttS = new EvaluateOption(new string[] { Resources.Evaluate_Menu_0000B_Creation, Resources.Evaluate_Menu_000B2_CreationTime }, Resources.Evaluate_Menu_00B25_CreationTimehhmmssttS, "");
		public EvaluateOption OptionCreationTimeHH = new EvaluateOption(new string[] { Resources.Evaluate_Menu_0000B_Creation, Resources.Evaluate_Menu_000B2_CreationTime }, Resources.Evaluate_Menu_00B26_CreationTimeHH, "FCTi");
		public EvaluateOption OptionCreationTimehh = new EvaluateOption(new string[] { Resources.Evaluate_Menu_0000B_Creation, Resources.Evaluate_Menu_000B2_CreationTime }, Resources.Evaluate_Menu_00B27_CreationTimehh, "FCTi");
		public EvaluateOption OptionCreationTimemm = new EvaluateOption(new string[] { Resources.Evaluate_Menu_0000B_Creation, Resources.Evaluate_Menu_000B2_CreationTime }, Resources.Evaluate_Menu_00B28_CreationTimemm, "FCTi");
		public EvaluateOption OptionCreationTimess = new EvaluateOption(new string[] { Resources.Evaluate_Menu_0000B_Creation, Resources.Evaluate_Menu_000B2_CreationTime }, Resources.Evaluate_Menu_00B29_CreationTimess, "FCTi");
		public EvaluateOption OptionCreationTimett = new EvaluateOption(new string[] { Resources.Evaluate_Menu_0000B_Creation, Resources.Evaluate_Menu_000B2_CreationTime }, Resources.Evaluate_Menu_00B2A_CreationTimett, "FCTi");
		/// <summary>
		/// These entries are placeholders that FinalizeMenu replaces with one option per value. The
		/// field and column placeholders vanish when no dictionary is supplied for them, while the
		/// exporter placeholder always expands from ExporterValues.
		/// </summary>
		public EvaluateOption OptionFields = new EvaluateOption(new string[] { Resources.Evaluate_Menu_0000C_Fields }, string.Empty, "IxVa");
		public EvaluateOption OptionFieldLabels = new EvaluateOption(new string[] { Resources.Evaluate_Menu_0000D_FieldLabel }, string.Empty, "IxFl");
		public EvaluateOption OptionFieldConfidenceLevels = new EvaluateOption(new string[] { Resources.Evaluate_Menu_0000E_FieldConfidence }, string.Empty, "IxFC");
		public EvaluateOption OptionFieldLineCounts = new EvaluateOption(new string[] { Resources.Evaluate_Menu_0000F_FieldLineCounts }, string.Empty, "IxFQ");
		public EvaluateOption OptionFieldPageNumber = new EvaluateOption(new string[] { Resources.Evaluate_Menu_0000G_FieldPageNumber }, string.Empty, "IxFP");
		public EvaluateOption OptionExporterFields = new EvaluateOption(new string[] { Resources.Evaluate_Menu_0000H_ExporterFields }, string.Empty, "RFVa");
		public EvaluateOption OptionColumns = new EvaluateOption(new string[] { Resources.Evaluate_Menu_0000H_Columns }, string.Empty, "ICVa");

		/// <summary>
		/// The HTML and link image entries have empty tags and are skipped by FinalizeMenu's check.
		/// The other image entries share IgAT/IgAW/IgAH, or IgDk/IgDW/IgDH across all five disk
		/// images.
		/// </summary>
		public EvaluateOption OptionImageAttThumbnail1Html = new EvaluateOption(new string[] { Resources.Evaluate_Menu_0000L_Image, Resources.Evaluate_Menu_000L1_ImageDocumentThumbnail }, Resources.Evaluate_Menu_00L11_ImageDocumentThumbnailHtml1, "");
		public EvaluateOption OptionImageAttThumbnailsHtml = new EvaluateOption(new string[] { Resources.Evaluate_Menu_0000L_Image, Resources.Evaluate_Menu_000L1_ImageDocumentThumbnail }, Resources.Evaluate_Menu_00L12_ImageDocumentThumbnailHtml2, "");
		public EvaluateOption OptionImageAttThumbnail1Thumbnail = new EvaluateOption(new string[] { Resources.Evaluate_Menu_0000L_Image, Resources.Evaluate_Menu_000L1_ImageDocumentThumbnail }, Resources.Evaluate_Menu_00L13_ImageDocumentThumbnail, "IgAT");
		public EvaluateOption OptionImageAttThumbnail1Width = new EvaluateOption(new string[] { Resources.Evaluate_Menu_0000L_Image, Resources.Evaluate_Menu_000L1_ImageDocumentThumbnail }, Resources.Evaluate_Menu_00L14_ImageDocumentThumbnailWidth, "IgAW");
		public EvaluateOption OptionImageAttThumbnail1Height = new EvaluateOption(new string[] { Resources.Evaluate_Menu_0000L_Image, Resources.Evaluate_Menu_000L1_ImageDocumentThumbnail }, Resources.Evaluate_Menu_00L15_ImageDocumentThumbnailHeight, "IgAH");

		public EvaluateOption OptionImageFromDisk1Html = new EvaluateOption(new string[] { Resources.Evaluate_Menu_0000L_Image, Resources.Evaluate_Menu_000L2_ImageFromDisk, Resources.Evaluate_Menu_00L21_ImageFromDisk1 }, Resources.Evaluate_Menu_0L211_InsertHtmlImageFormDisk1, "");
		public EvaluateOption OptionImageFromDisk1Link = new EvaluateOption(new string[] { Resources.Evaluate_Menu_0000L_Image, Resources.Evaluate_Menu_000L2_ImageFromDisk, Resources.Evaluate_Menu_00L21_ImageFromDisk1 }, Resources.Evaluate_Menu_0L212_InsertHtmlImageFormDiskLink1, "");
		public EvaluateOption OptionImageFromDisk1 = new EvaluateOption(new string[] { Resources.Evaluate_Menu_0000L_Image, Resources.Evaluate_Menu_000L2_ImageFromDisk, Resources.Evaluate_Menu_00L21_ImageFromDisk1 }, Resources.Evaluate_Menu_0L213_ImageFromDisk1, "IgDk");
		public EvaluateOption OptionImageFromDiskWidth1 = new EvaluateOption(new string[] { Resources.Evaluate_Menu_0000L_Image, Resources.Evaluate_Menu_000L2_ImageFromDisk, Resources.Evaluate_Menu_00L21_ImageFromDisk1 }, Resources.Evaluate_Menu_0L214_ImageFromDiskWidth1, "IgDW");
		public EvaluateOption OptionImageFromHeight1 = new EvaluateOption(new string[] { Resources.Evaluate_Menu_0000L_Image, Resources.Evaluate_Menu_000L2_ImageFromDisk, Resources.Evaluate_Menu_00L21_ImageFromDisk1 }, Resources.Evaluate_Menu_0L215_ImageFromDiskHeight1, "IgDH");

		public EvaluateOption OptionImageFromDisk2Html = new EvaluateOption(new string[] { Resources.Evaluate_Menu_0000L_Image, Resources.Evaluate_Menu_000L2_ImageFromDisk, Resources.Evaluate_Menu_00L22_ImageFromDisk2 }, Resources.Evaluate_Menu_0L221_InsertHtmlImageFormDisk2, "");
		public EvaluateOption OptionImageFromDisk2Link = new EvaluateOption(new string[] { Resources.Evaluate_Menu_0000L_Image, Resources.Evaluate_Menu_000L2_ImageFromDisk, Resources.Evaluate_Menu_00L22_ImageFromDisk2 }, Resources.Evaluate_Menu_0L222_InsertHtmlImageFormDiskLink2, "");
		public EvaluateOption OptionImageFromDisk2 = new EvaluateOption(new string[] { Resources.Evaluate_Menu_0000L_Image, Resources.Evaluate_Menu_000L2_ImageFromDisk, Resources.Evaluate_Menu_00L22_ImageFromDisk2 }, Resources.Evaluate_Menu_0L223_ImageFromDisk2, "IgDk");
		public EvaluateOption OptionImageFromDiskWidth2 = new EvaluateOption(new string[] { Resources.Evaluate_Menu_0000L_Image, Resources.Evaluate_Menu_000L2_ImageFromDisk, Resources.Evaluate_Menu_00L22_ImageFromDisk2 }, Resources.Evaluate_Menu_0L224_ImageFromDiskWidth2, "IgDW");
		public EvaluateOption OptionImageFromHeight2 = new EvaluateOption(new string[] { Resources.Evaluate_Menu_0000L_Image, Resources.Evaluate_Menu_000L2_ImageFromDisk, Resources.Evaluate_Menu_00L22_ImageFromDisk2 }, Resources.Evaluate_Menu_0L225_ImageFromDiskHeight2, "IgDH");

		public EvaluateOption OptionImageFromDisk3Html = new EvaluateOption(new string[] { Resources.Evaluate_Menu_0000L_Image, Resources.Evaluate_Menu_000L2_ImageFromDisk, Resources.Evaluate_Menu_00L23_ImageFromDisk3 }, Resources.Evaluate_Menu_0L231_InsertHtmlImageFormDisk3, "");
		public EvaluateOption OptionImageFromDisk3Link = new EvaluateOption(new string[] { Resources.Evaluate_Menu_0000L_Image, Resources.Evaluate_Menu_000L2_ImageFromDisk, Resources.Evaluate_Menu_00L23_ImageFromDisk3 }, Resources.Evaluate_Menu_0L232_InsertHtmlImageFormDiskLink3, "");
		public EvaluateOption OptionImageFromDisk3 = new EvaluateOption(new string[] { Resources.Evaluate_Menu_0000L_Image, Resources.Evaluate_Menu_000L2_ImageFromDisk, Resources.Evaluate_Menu_00L23_ImageFromDisk3 }, Resources.Evaluate_Menu_0L233_ImageFromDisk3, "IgDk");
		public EvaluateOption OptionImageFromDiskWidth3 = new EvaluateOption(new string[] { Resources.Evaluate_Menu_0000L_Image, Resources.Evaluate_Menu_000L2_ImageFromDisk, Resources.Evaluate_Menu_00L23_ImageFromDisk3 }, Resources.Evaluate_Menu_0L234_ImageFromDiskWidth3, "IgDW");
		public EvaluateOption OptionImageFromHeight3 = new EvaluateOption(new string[] { Resources.Evaluate_Menu_0000L_Image, Resources.Evaluate_Menu_000L2_ImageFromDisk, Resources.Evaluate_Menu_00L23_ImageFromDisk3 }, Resources.Evaluate_Menu_0L235_ImageFromDiskHeight3, "IgDH");

		public EvaluateOption OptionImageFromDisk4Html = new EvaluateOption(new string[] { Resources.Evaluate_Menu_0000L_Image, Resources.Evaluate_Menu_000L2_ImageFromDisk, Resources.Evaluate_Menu_00L24_ImageFromDisk4 }, Resources.Evaluate_Menu_0L241_InsertHtmlImageFormDisk4, "");
		public EvaluateOption OptionImageFromDisk4Link = new EvaluateOption(new string[] { Resources.Evaluate_Menu_0000L_Image, Resources.Evaluate_Menu_000L2_ImageFromDisk, Resources.Evaluate_Menu_00L24_ImageFromDisk4 }, Resources.Evaluate_Menu_0L242_InsertHtmlImageFormDiskLink4, "");
		public EvaluateOption OptionImageFromDisk4 = new EvaluateOption(new string[] { Resources.Evaluate_Menu_0000L_Image, Resources.Evaluate_Menu_000L2_ImageFromDisk, Resources.Evaluate_Menu_00L24_ImageFromDisk4 }, Resources.Evaluate_Menu_0L243_ImageFromDisk4, "IgDk");
		public EvaluateOption OptionImageFromDiskWidth4 = new EvaluateOption(new string[] { Resources.Evaluate_Menu_0000L_Image, Resources.Evaluate_Menu_000L2_ImageFromDisk, Resources.Evaluate_Menu_00L24_ImageFromDisk4 }, Resources.Evaluate_Menu_0L244_ImageFromDiskWidth4, "IgDW");
		public EvaluateOption OptionImageFromHeight4 = new EvaluateOption(new string[] { Resources.Evaluate_Menu_0000L_Image, Resources.Evaluate_Menu_000L2_ImageFromDisk, Resources.Evaluate_Menu_00L24_ImageFromDisk4 }, Resources.Evaluate_Menu_0L245_ImageFromDiskHeight4, "IgDH");

		public EvaluateOption OptionImageFromDisk5Html = new EvaluateOption(new string[] { Resources.Evaluate_Menu_0000L_Image, Resources.Evaluate_Menu_000L2_ImageFromDisk, Resources.Evaluate_Menu_00L25_ImageFromDisk5 }, Resources.Evaluate_Menu_0L251_InsertHtmlImageFormDisk5, "");
		public EvaluateOption OptionImageFromDisk5Link = new EvaluateOption(new string[] { Resources.Evaluate_Menu_0000L_Image, Resources.Evaluate_Menu_000L2_ImageFromDisk, Resources.Evaluate_Menu_00L25_ImageFromDisk5 }, Resources.Evaluate_Menu_0L252_InsertHtmlImageFormDiskLink5, "");
		public EvaluateOption OptionImageFromDisk5 = new EvaluateOption(new string[] { Resources.Evaluate_Menu_0000L_Image, Resources.Evaluate_Menu_000L2_ImageFromDisk, Resources.Evaluate_Menu_00L25_ImageFromDisk5 }, Resources.Evaluate_Menu_0L253_ImageFromDisk5, "IgDk");
		public EvaluateOption OptionImageFromDiskWidth5 = new EvaluateOption(new string[] { Resources.Evaluate_Menu_0000L_Image, Resources.Evaluate_Menu_000L2_ImageFromDisk, Resources.Evaluate_Menu_00L25_ImageFromDisk5 }, Resources.Evaluate_Menu_0L254_ImageFromDiskWidth5, "IgDW");
		public EvaluateOption OptionImageFromHeight5 = new EvaluateOption(new string[] { Resources.Evaluate_Menu_0000L_Image, Resources.Evaluate_Menu_000L2_ImageFromDisk, Resources.Evaluate_Menu_00L25_ImageFromDisk5 }, Resources.Evaluate_Menu_0L255_ImageFromDiskHeight5, "IgDH");

		/// <summary>
		/// The one- and five-character options reuse the same tags in pairs, for example MkCh for
		/// both character entries.
		/// </summary>
		public EvaluateOption Option1Character = new EvaluateOption(null, Resources.Evaluate_Menu_Z0001_1Character, "MkCh");
		public EvaluateOption Option1Alphabetic = new EvaluateOption(null, Resources.Evaluate_Menu_Z0002_1Alphabetic, "MkAl");
		public EvaluateOption Option1AlphaNumeric = new EvaluateOption(null, Resources.Evaluate_Menu_Z0003_1AlphaNumeric, "MkAN");
		public EvaluateOption Option1Numeric = new EvaluateOption(null, Resources.Evaluate_Menu_Z0004_1Numeric, "MkNu");
		public EvaluateOption Option1Custom = new EvaluateOption(null, Resources.Evaluate_Menu_Z0005_1Custom, "MkCu");
		public EvaluateOption Option5Characters = new EvaluateOption(null, Resources.Evaluate_Menu_Z0006_5Characters, "MkCh");
		public EvaluateOption Option5Alphabetic = new EvaluateOption(null, Resources.Evaluate_Menu_Z0007_5Alphabetic, "MkAl");
		public EvaluateOption Option5AlphaNumeric = new EvaluateOption(null, Resources.Evaluate_Menu_Z0008_5AlphaNumeric, "MkAN");
		public EvaluateOption Option5Numeric = new EvaluateOption(null, Resources.Evaluate_Menu_Z0009_5Numeric, "MkNu");
		public EvaluateOption Option5Custom = new EvaluateOption(null, Resources.Evaluate_Menu_Z000A_5Custom, "MkCu");

		/// <summary>
		/// Passed to Block.Escape for every evaluated tag value; literal text from the formula is
		/// never escaped.
		/// </summary>
		public string ContentType = "";
		/// <summary>
		/// Chooses how Evaluate joins a multi-line part: true continues it as running text, while
		/// false treats lines as parallel rows that must line up.
		/// </summary>
		public bool m_KeepMultiLine = true;

		public Field[] Fields = new Field[] { };
		/// <summary>
		/// Filled by SaveStandardPreviewSettings as one-based text and returned unchanged by DcDN
		/// and DcDC.
		/// </summary>
		public string m_DocumentNumber = String.Empty;
		public string m_DocumentCount = String.Empty;
		/// <summary>
		/// Keyed by Guid. RFVa parameters are these keys, and FinalizeMenu builds one menu entry
		/// per value.
		/// </summary>
		public IDictionary<Guid, FieldValue> ExporterValues = new Dictionary<Guid, FieldValue>();
		/// <summary>
		/// Replaced by FinalizeMenu whenever it receives column values, so later ICVa validation
		/// and evaluation read the dictionary given to the most recent FinalizeMenu call.
		/// </summary>
		public IDictionary<Guid, FieldValue> m_ColumnValues = new Dictionary<Guid, FieldValue>();

		/// <summary>
		/// The parsed formula: literal entries sit at even positions as one-element arrays, and tag
		/// entries sit at odd positions split into tag and parameters.
		/// </summary>
		public IEnumerable<string[]> m_Formula;
		/// <summary>
		/// The clock reading taken at the start of each Evaluate run.
		/// </summary>
		DateTime m_Now;

		/// <summary>
		/// Context set only by SaveStandardPreviewSettings. Value dereferences these fields
		/// directly, so any tag that reads them needs that call to have run first.
		/// </summary>
		ServerInfo m_ServerInfo;
		public WfDocument m_Document;
		ImapServer m_ImapServer;
		EmailHeader m_Header;
		string m_Body;
		SnapToMail m_SnapToMail;

		/// <summary>
		/// SaveStandardPreviewSettings substitutes a default instance for null here. The page
		/// number and page size steps read it.
		/// </summary>
		SeparatePageInfo m_SeparatePageInfo;
        /// <summary>
        /// Set by Evaluate to the index file of the current run, or null.
        /// </summary>
        internal CustomDocument m_IndexFile = null;

        /// <summary>
        /// LocalizeParameters and ValidateParameters only rewrite or check the parameter array and
        /// return null. Evaluate computes real values. Validate computes values too, but returns
        /// placeholders for the costly or run-dependent ones. EvaluateConstant wraps literal text.
        /// </summary>
        public enum OptionValueMode
		{
			LocalizeParameters,
			ValidateParameters,
			Evaluate,
			EvaluateConstant,
			Validate
		}

		/// <summary>
		/// Text leaves evaluated characters alone. The path kinds replace characters that are
		/// invalid in paths or file names, and WindowsPathNoLevel also strips slashes and
		/// backslashes, so a value cannot add folder levels.
		/// </summary>
		public enum SyntaxType
		{
			Text,
			WindowsPath,
			UnixPath,
			WindowsPathNoLevel
		}

		/// <summary>
		/// normalized is expected in Normalize's output form, with literal and tag entries
		/// alternating. Null is treated as an empty formula, which evaluates to an empty block.
		/// </summary>
		public EvaluateText(String[] normalized, SyntaxType syntax)
		{
			m_Formula = Formula(normalized ?? new string[] { });
			Syntax = syntax;
		}

		/// <summary>
		/// Names the menu in the error that FinalizeMenu throws.
		/// </summary>
		public abstract string Label();

		/// <summary>
		/// Used for name lookup in both directions. NormalizeValueName and LocalizeValueName search
		/// this list in order, so the first option with a given name or tag wins.
		/// </summary>
		public abstract EvaluateOption[] Options();

		/// <summary>
		/// Values from Value are escaped for ContentType, except literal text and everything in raw
		/// mode. A null from the parameter-only modes is passed through, and FinalizeMenu reads a
		/// null in Validate mode as an option that can't be evaluated.
		/// </summary>
		public virtual Block OptionValue(string[] parameters, OptionValueMode mode)
		{
			Block value = Value(parameters, mode);
			if (null != value && OptionValueMode.EvaluateConstant != mode && !m_Raw)
			{
				return value.Escape(ContentType);
			}
			return value;
		}

		Block Value(string[] parameters, OptionValueMode mode)
		{
			switch (mode)
			{
			// Rewrites parameters in place for display. Field, column and exporter Guids become
			// the current value text, and date and time parameters are left unchanged. Any tag not
			// listed here, ChSp included, raises NotAStandardOptionException.
			case OptionValueMode.LocalizeParameters:
				switch (parameters[0])
				{
				case "CuDa":
				case "EmDa":
				case "ESDa":
				case "ImDa":
				case "ExDa":
				case "FCDa":
					LocalizeParametersDate(parameters);
					break;
				case "CuTi":
				case "EmTi":
				case "ImTi":
				case "ExTi":
				case "FCTi":
					LocalizeParametersTime(parameters);
					break;
				case "ESTi":
					LocalizeParametersTimeEx(parameters);
					break;
				case "IxVa":
				case "IxFl":
				case "IxFC":
				case "IxFQ":
				case "IxFP":
					// m_Document.FieldValues is read before LocalizeParametersGuid runs, so
					// localizing a field tag needs a stored document; the same holds in
					// ValidateParameters below.
					LocalizeParametersGuid(parameters, m_Document.FieldValues);
					break;
				case "ICVa":
					LocalizeParametersGuid(parameters, m_ColumnValues);
					break;
				case "RFVa":
					LocalizeParametersGuid(parameters, ExporterValues);
					break;
				default:
					throw new NotAStandardOptionException();
				}
				return null;

			// Checks parameter counts and ranges while Normalize builds a formula. For Guid tags,
			// the parameter may also be rewritten from value text to the Guid.
			case OptionValueMode.ValidateParameters:
				switch (parameters[0])
				{
				case "ChSp":
					// Allows at most one parameter, an integer from 0 to 100, so ChSp,120 is
					// refused.
					ValidateParameters0To1Int32(parameters, 0, 100);
					break;
				case "CuDa":
				case "EmDa":
				case "ESDa":
				case "ImDa":
				case "ExDa":
				case "FCDa":
					ValidateParametersDate(parameters);
					break;
				case "CuTi":
				case "EmTi":
				case "ImTi":
				case "ExTi":
				case "FCTi":
					ValidateParametersTime(parameters);
					break;
				case "ESTi":
					ValidateParametersTimeEx(parameters);
					break;
				case "EmTN":
				case "EmTA":
				case "EmTF":
				case "EmCN":
				case "EmCA":
				case "EmCF":
					// Recipient index: 0 or no parameter means all addresses, and 1 to 20 picks a
					// single one-based position.
					ValidateParameters0To1Int32(parameters, 0, 20);
					break;
				case "EmSu":
					// EmSu accepts up to two parameters, which this class's Value doesn't read.
					ValidateParameters0To2(parameters);
					break;
				case "ESLa":
				case "ESLo":
					// Format selector for latitude and longitude: 0 gives degrees, minutes and
					// seconds, and 1 a plain decimal.
					ValidateParameters0To1Int32(parameters, 0, 1);
					break;
				case "IxVa":
				case "IxFl":
				case "IxFC":
				case "IxFQ":
				case "IxFP":
					ValidateParametersGuid(parameters, m_Document.FieldValues);
					break;
				case "ICVa":
					ValidateParametersGuid(parameters, m_ColumnValues);
					break;
				case "RFVa":
					ValidateParametersGuid(parameters, ExporterValues);
					break;
				// Reached when a typed name resolves to an option whose tag is empty.
				case "":
					throw new Exception("Missing parameter name.");
				default:
					throw new NotAStandardOptionException();
				}
				return null;

			// Evaluate and Validate share one switch. Validate gets a placeholder only where a
			// case tests the mode; every other case computes the real value in both modes.
			case OptionValueMode.Evaluate:
			case OptionValueMode.Validate:
				string value;
				switch (parameters[0])
				{
				case "ChSp":
					value = Spaces(parameters);
					break;
				case "ChTb":
					value = "\t";
					break;
				case "TxLS":
				case "TxLN":
				case "TxLC":
					// Line tags evaluate to a placeholder here, and Evaluate replaces them with
					// private markers before the text is used.
					value = "Valid";
					break;
				case "UsNa":
					value = m_ServerInfo.UserName;
					break;
				case "CoNa":
					value = m_ServerInfo.ComputerName;
					break;
				case "MSVr":
					// Formats the version as major.minor(build), so version 3.1 with build 20
					// gives 3.1(20).
					value = string.Format("{0}.{1}({2})", m_ServerInfo.Version.Major, m_ServerInfo.Version.Minor, m_ServerInfo.Version.Build);
					break;
				case "CuDa":
					// parameters[1] was checked by ValidateParametersDate during Normalize; an
					// unknown format throws from ConvertDate.
					value = ConvertDate(parameters[1], m_Now);
					break;
				case "CuTi":
					value = ConvertTime(parameters[1], m_Now);
					break;
				case "SyUL":
					// SI.IsMetric is read from the server's info dictionary and converted with
					// Convert.ToBoolean: true gives cm, false gives in.
					value = Convert.ToBoolean(m_ServerInfo.Info["SI.IsMetric"]) ? "cm" : "in";
					break;
				default:
					// Values below need a document
					if (null == m_Document)
					{
						throw new NotAStandardOptionException();
					}
					switch (parameters[0])
					{
					case "ReCo":
						value = Convert.ToString(m_Document.RepeatCounter);
						break;
					case "VUNa":
						value = m_Document.Validated.UserName;
						break;
					case "VCNa":
						value = m_Document.Validated.ComputerName;
						break;
					case "OLWT":
						// ValidationTime(true) gives the last working time and
						// ValidationTime(false) the total. ConvertTimeSpan prints total hours, so
						// a long total isn't wrapped at 24.
						value = OptionValueMode.Validate == mode ? "Valid" : ConvertTimeSpan(m_Document.ValidationTime(true));
						break;
					case "OTWT":
						value = OptionValueMode.Validate == mode ? "Valid" : ConvertTimeSpan(m_Document.ValidationTime(false));
						break;
					case "WoNa":
						value = m_Document.WorkflowDefinition.Name;
						break;
					case "DcUI":
						value = m_Document.StringId;
						break;
					case "EmEN":
						value = Convert.ToString(m_Document.ErrorNumber);
						break;
					case "EmEL":
						value = OptionValueMode.Validate == mode ? "Valid" : m_Document.ErrorMessage;
						break;
					case "DcDN":
						value = m_DocumentNumber;
						break;
					case "DcDC":
						value = m_DocumentCount;
						break;
					case "TxPN":
						// Placeholder text only; Evaluate swaps TxPN for a marker and fills in the
						// page number after joining.
						value = "See Evaluate(IEnumerable<String[]> formula)";
						break;
					case "DcPC":
						// Reads the processed page count of the first disk file only. A document
						// with no disk files gives "0", and Validate returns the literal
						// PageCount.
						value = OptionValueMode.Validate == mode ? "PageCount"
							: 0 == m_Document.DiskDocument.DiskFiles.Length ? "0"
							: Convert.ToString(m_Document.DiskDocument.DiskFiles[0].ProcessedPageCount);
						break;
					case "DcPW":
						// Page width and height are computed only when evaluating, because
						// ConvertPageSize may open the PDF.
						value = OptionValueMode.Validate == mode ? "Valid" : ConvertPageSize(true);
						break;
					case "DcPH":
						value = OptionValueMode.Validate == mode ? "Valid" : ConvertPageSize(false);
						break;
					case "DcDL":
						value = m_Document.OcrDominantLanguage;
						break;
					case "DcSo":
						value = DiskDocument.DocTypeLabel(m_Document.DiskDocument.DocType);
						break;
					case "DcTy":
						value = ImageFileFormat.Label(m_Document.FileFormat);
						break;
					case "DcPT":
						value = ImageFileFormat.Label(m_Document.PdfFormat);
						break;
					case "DcAC":
						value = m_Document.PdfACompliance;
						break;
					case "EmIN":
						value = m_ImapServer.InboxName;
						break;
					case "EmIA":
						value = m_ImapServer.Url;
						break;
					case "EmIS":
						value = Convert.ToString((Rebex.Net.SslMode)m_ImapServer.Security);
						break;
					case "EmIP":
						value = Convert.ToString(m_ImapServer.Port);
						break;
					case "EmIU":
						value = m_ImapServer.UserName;
						break;
					case "EmUI":
						value = m_Document.Email.UniqueId;
						break;
					case "EmIC":
						// Maps the import condition to fixed English text.
						value = ConvertImportCondition(m_Document.Email.ImportCondition);
						break;
					case "EmDa":
						value = ConvertDate(parameters[1], m_Header.Date);
						break;
					case "EmTi":
						value = ConvertTime(parameters[1], m_Header.Date);
						break;
					case "EmFN":
						// The sender uses the first From address only. The third argument picks
						// the format: 2 gives the display name, 1 the address and 0 both.
						value = ConvertAddress(m_Header.From, 0, 2);
						break;
					case "EmFA":
						value = ConvertAddress(m_Header.From, 0, 1);
						break;
					case "EmFF":
						value = ConvertAddress(m_Header.From, 0, 0);
						break;
					case "EmTN":
						// Recipient tags pass the whole parameter array, so ConvertAddress can
						// pick one recipient or join all of them.
						value = ConvertAddress(parameters, m_Header.To, 2);
						break;
					case "EmTA":
						value = ConvertAddress(parameters, m_Header.To, 1);
						break;
					case "EmTF":
						value = ConvertAddress(parameters, m_Header.To, 0);
						break;
					case "EmCN":
						value = ConvertAddress(parameters, m_Header.Cc, 2);
						break;
					case "EmCA":
						value = ConvertAddress(parameters, m_Header.Cc, 1);
						break;
					case "EmCF":
						value = ConvertAddress(parameters, m_Header.Cc, 0);
						break;
					case "EmSu":
						value = m_Header.Subject;
						break;
					case "EmAt":
						// Returns early with a Block built from the attachments instead of a
						// one-line value.
						return new Block(m_Header.Attachments);
					case "EmBy":
						// CRLF and lone CR are turned into LF before splitting, so the body
						// becomes one Block line per text line whatever its line endings:
						// "a\r\nb\rc" gives three lines.
						return new Block(m_Body.Replace("\r\n", "\n").Replace("\r", "\n").Split('\n'));
					case "ESDa":
						value = ConvertDate(parameters[1], m_SnapToMail.Date);
						break;
					case "ESTi":
						// Only ESTi accepts the TZ format, which returns the stored time-zone
						// text.
						value = ConvertTimeEx(parameters[1], m_SnapToMail.Date, m_SnapToMail.TimeZone);
						break;
					case "ESLa":
						// Without a parameter the format defaults to "0", which gives degrees with
						// a hemisphere letter.
						value = ConvertLatitude(1 >= parameters.Length ? "0" : parameters[1], m_SnapToMail.Latitude);
						break;
					case "ESLo":
						value = ConvertLongitude(1 >= parameters.Length ? "0" : parameters[1], m_SnapToMail.Longitude);
						break;
					case "ESSu":
						value = m_SnapToMail.Subject;
						break;
					case "ESNo":
						// Line feeds in the note become spaces, so the note stays on one line.
						value = m_SnapToMail.Note.Replace('\n', ' ');
						break;
					case "ImDa":
						value = ConvertDate(parameters[1], m_Document.ImportDate);
						break;
					case "ImTi":
						value = ConvertTime(parameters[1], m_Document.ImportDate);
						break;
					case "ExDa":
						// Only a real evaluation calls InitializeExportDate; validation formats
						// whatever ExportDate holds without calling it.
						if (OptionValueMode.Evaluate == mode)
						{
							m_Document.InitializeExportDate();
						}
						value = ConvertDate(parameters[1], m_Document.ExportDate);
						break;
					case "ExTi":
						if (OptionValueMode.Evaluate == mode)
						{
							m_Document.InitializeExportDate();
						}
						value = ConvertTime(parameters[1], m_Document.ExportDate);
						break;
					case "FCDa":
						value = ConvertDate(parameters[1], m_Document.FileDate);
						break;
					case "FCTi":
						value = ConvertTime(parameters[1], m_Document.FileDate);
						break;
					case "IxVa":
						// Returns the field's Block rather than text, so a multi-line field keeps
						// its lines. DeepCopy is taken because Evaluate's filtering and joining
						// edit word groups in place. ValidateParametersGuid put the Guid into
						// parameters[1] during Normalize.
						return OptionValueMode.Validate != mode
							? m_Document.FieldValues.GetValue(new Guid(parameters[1])).Value.DeepCopy()
							: new Block("Valid");
					case "IxFl":
						// An unknown field Guid falls back to the label of a new Field instead of
						// throwing.
						value = OptionValueMode.Validate == mode ? "Valid"
							: (m_Document.WorkflowDefinition.Fields.FirstOrDefault(field => field.Id == new Guid(parameters[1])) ?? new Field()).FieldLabel;
						break;
					case "IxFC":
						value = OptionValueMode.Validate == mode ? "Valid"
							: m_Document.FieldValues.GetValue(new Guid(parameters[1])).ConfidenceLevel().ToString();
						break;
					case "IxFQ":
						// Counts the lines of the field's value Block, so a three-line value gives
						// "3".
						value = OptionValueMode.Validate == mode ? "Valid"
							: m_Document.FieldValues.GetValue(new Guid(parameters[1])).Value.LineCount.ToString();
						break;
					case "IxFP":
						value = OptionValueMode.Validate == mode ? "Valid"
							: m_Document.FieldValues.GetValue(new Guid(parameters[1])).PageNumber();
						break;
					case "ICVa":
						// Column values come from m_ColumnValues, which FinalizeMenu may have
						// replaced.
						return OptionValueMode.Validate != mode
							? m_ColumnValues.GetValue(new Guid(parameters[1])).Value.DeepCopy()
							: new Block("Valid");
					case "RFVa":
						return OptionValueMode.Validate != mode
							? ExporterValues.GetValue(new Guid(parameters[1])).Value.DeepCopy()
							: new Block("Valid");
					case "":
						throw new Exception("Missing parameter name.");
					default:
						throw new NotAStandardOptionException();
					}
					break;
				}
				// Every string-valued case ends here as a one-line Block.
				return new Block(value);

			case OptionValueMode.EvaluateConstant:
				// Literal text is wrapped unchanged; OptionValue skips escaping in this mode.
				return new Block(parameters[0]);

			default:
				throw new Exception("OptionValue: Unexpected mode: " + mode.ToString());
			}
		}

		/// <summary>
		/// Builds the final menu from the derived class's options. It expands the field, column and
		/// exporter placeholders into one entry per value and drops entries that don't apply. It
		/// then validates each entry that has a tag and throws on the first that can't be
		/// evaluated. Any server, document or page data those tags read must already be stored.
		/// </summary>
		public EvaluateOption[] FinalizeMenu(EvaluateOption[] menuOptions,
			IDictionary<Guid, FieldValue> fieldValues = null, IDictionary<Guid, FieldValue> columnValues = null, IDictionary<Guid, FieldValue> exporterFields = null)
		{
			List<EvaluateOption> newMenuOptions = new List<EvaluateOption>();
			foreach (EvaluateOption option in menuOptions)
			{
				// With Text syntax the level separator entry is left out; every other syntax keeps
				// it.
				if (SyntaxType.Text != Syntax || OptionLevelSeparator != option)
				{
					if ("RFVa" == option.Tag)
					{
						// Each exporter value becomes an entry built from three '|'-separated
						// parts: the value text, the resource label and the key. A '|' inside the
						// value text is swapped for a look-alike bar so the parts stay distinct,
						// and '|' is trimmed off the label.
						newMenuOptions.AddRange(ExporterValues.Select(value => new EvaluateOption(option.Menu, string.Format("{0}|{1}|{2}",
							value.Value.Value.Text(Syntax).Replace("|", "⏐"), Resources.Evaluate_Menu_000H1_ExporterValue.Trim(MyTrimChars), value.Key), option.Tag)));
					}
					else if ("ICVa" == option.Tag)
					{
						if (null != columnValues)
						{
							// Side effect: the given columns become m_ColumnValues, so later
							// validation and evaluation of ICVa use them.
							m_ColumnValues = columnValues;
							newMenuOptions.AddRange(columnValues.Select(column => new EvaluateOption(option.Menu, string.Format("{0}|{1}|{2}",
								column.Value.Value.Text(Syntax).Replace("|", "⏐"), Resources.Evaluate_Menu_000H1_ColumnValue.Trim(MyTrimChars), column.Key), option.Tag)));
						}
					}
					else if ("IxVa" != option.Tag && "IxFl" != option.Tag && "IxFC" != option.Tag
						&& "IxFQ" != option.Tag && "IxFP" != option.Tag)
					{
						// Options with ordinary tags are kept as they are.
						newMenuOptions.Add(option);
					}
					else if (null != fieldValues)
					{
						// Each field value becomes one entry for the placeholder's tag, built like
						// the exporter entries. The tag picks the label: value, label, confidence,
						// line count, or page number for IxFP.
						newMenuOptions.AddRange(fieldValues.Select(field => new EvaluateOption(option.Menu, string.Format("{0}|{1}|{2}", field.Value.Value.Text(Syntax).Replace("|", "⏐"),
							"IxVa" == option.Tag ? Resources.Evaluate_Menu_000C1_FieldValue.Trim(MyTrimChars) : "IxFl" == option.Tag ? Resources.Evaluate_Menu_000D1_FieldLabel.Trim(MyTrimChars)
							: "IxFC" == option.Tag ? Resources.Evaluate_Menu_000E1_FieldConfidence.Trim(MyTrimChars) : "IxFQ" == option.Tag ? Resources.Evaluate_Menu_000F1_FieldLineCount.Trim(MyTrimChars) 
							: Resources.Evaluate_Menu_000G1_FieldPageNumber.Trim(MyTrimChars), field.Key), option.Tag)));
					}
				}
			}

			// Report non standard fields
			foreach (EvaluateOption option in newMenuOptions)
			{
				// When option.Parameters is set, it is passed as the single parameter; options
				// with an empty tag are not checked.
				if (!string.IsNullOrEmpty(option.Tag)
					&& null == OptionValue(string.IsNullOrEmpty(option.Parameters) ? new string[] { option.Tag } : new string[] { option.Tag, option.Parameters }, OptionValueMode.Validate))
					{
						throw new Exception("Evaluate menu '" + Label() + "': option '" + option.Tag + "' can't be evaluated.");
					}
			}
			return newMenuOptions.ToArray();
		}

		/// <summary>
		/// Stores the context that Value reads. Server info is always stored; the document and its
		/// email parts only when a document is given; and the page info, or a default instance.
		/// </summary>
		public void SaveStandardPreviewSettings(ServerInfo serverInfo, WfDocument document = null, SeparatePageInfo separatePageInfo = null)
		{
			m_ServerInfo = serverInfo;
			m_Document = document;
			if (null != document)
			{
				// SetInfo.DocumentIndex is zero-based, so the first document shows as "1".
				m_DocumentNumber = Convert.ToString(1 + m_Document.SetInfo.DocumentIndex);
				m_DocumentCount = Convert.ToString(m_Document.SetInfo.DocumentCount);
				// Email parts are refreshed only when a document is given. Every tag that reads
				// them sits behind Value's document check.
				m_ImapServer = m_Document.Email.ImapServer;
				m_Header = m_Document.Email.Header;
				m_Body = m_Document.Email.Body;
				m_SnapToMail = m_Document.Email.Header.SnapToMail;
			}
			// The default SeparatePageInfo gives ConvertPageSize and the page-number step an
			// object to read when no page info is supplied.
			m_SeparatePageInfo = separatePageInfo ?? new SeparatePageInfo();
		}

		/// <summary>
		/// Evaluates the formula given to the constructor.
		/// </summary>
		public Block Evaluate()
		{
			return Evaluate(m_Formula);
		}

        /// <summary>
        /// Same evaluation, except that the text is appended to indexFile and the empty block
        /// returned is dropped.
        /// </summary>
        public void Evaluate(CustomDocument indexFile)
        {
			Evaluate(m_Formula, indexFile);
        }

		/// <summary>
		/// Parses and evaluates localized text without replacing m_Formula.
		/// </summary>
		public Block Evaluate(string text)
		{
			return Evaluate(Formula(Normalize(text)));
		}

		/// <summary>
		/// Turns localized text into alternating literal and tag entries. Doubled braces are
		/// literal braces, each braced section becomes "Tag,param,...", and parameters are
		/// validated, and may be rewritten, on the way. With name being an option's value name,
		/// "a{{b { name, x }" gives ["a{b ", "Tag,x"].
		/// </summary>
		public string[] Normalize(string localized)
		{
			// Input containing the private marker characters is refused, so user text can't be
			// mistaken for an escaped brace or a line marker.
			if (-1 != localized.IndexOfAny(PrivateTagChars))
			{
				throw new Exception("Invalid character.");
			}

			// Replaced "{{" with DoubleCtrlA
			localized = localized.Replace(LocalizedTag + LocalizedTag, DoubleCtrlA);

			// Opening pairs were replaced from the left, so "{{{" is a literal brace followed by
			// an opening one. Closing pairs are marked from the right end, so in "}}}" the last
			// two become a literal brace and the first stays a closing brace. Marked braces no
			// longer match in the Split below.
			if (localized.Contains(LocalizedTail + LocalizedTail))
			{
				StringBuilder newLocalized = new StringBuilder(localized);
				int i = localized.Length;
				// Each LastIndexOf searches the unmodified string backwards from just before the
				// previous match, so the pairs never overlap.
				while (0 <= (i -= 1) && -1 != (i = localized.LastIndexOf(LocalizedTail + LocalizedTail, i, StringComparison.InvariantCulture)))
				{
					newLocalized[i] = DoubleCtrlB[0];
					newLocalized[i + 1] = DoubleCtrlB[0];
				}
				localized = newLocalized.ToString();
			}

			EvaluateOption[] options = Options();

			char[] chainkey = new char[] { ' ' };
			// Whitespace-only text becomes a Space tag when the menu has an option named Space, so
			// three spaces become "{ Space, 3 }". Without such an option NormalizeValueName
			// throws, the catch swallows it, and the whitespace stays literal.
			if (0 < localized.Length && String.IsNullOrWhiteSpace(localized))
			{
				try
				{
					NormalizeValueName(options, "Space");
					if (String.IsNullOrWhiteSpace(localized))
					{
						localized = SpaceTag(localized.Length);
					}
					else
					{
						int left = localized.Length - localized.TrimStart(chainkey).Length;
						int right = localized.Length - localized.TrimEnd(chainkey).Length;
						localized = SpaceTag(left) + localized.Trim(chainkey) + SpaceTag(right);
					}
				}
				catch
				{
				}
			}

			// Splitting on both braces alternates literal and tag text. An even number of parts
			// means the braces don't pair up: "a{b" splits into two parts and throws.
			string[] tags = localized.Split(new char[] { '{', '}' });
			if (0 == tags.Length % 2)
			{
				throw new Exception("Invalid value.");
			}
			List<string> normalized = new List<string>();
			// The first part is always literal, even when empty, so tags always sit at odd
			// positions in the result.
			bool constant = true;

			foreach (string localizedTag in tags)
			{
				if (constant)
				{
					//OptionBraces (restore "{" from private values)
					string tag = localizedTag.Replace(DoubleCtrlA, "{").Replace(DoubleCtrlB, "}");

					// Inside literal text, lone line feeds are dropped and CRLF pairs survive,
					// with DoubleCtrlA holding each CRLF meanwhile: "a\nb\r\nc" becomes "ab\r\nc".
					// This works because the markers were already turned back into braces and are
					// refused in input.
					if (tag.Contains("\n"))
					{
						tag = tag.Replace(CrLf, DoubleCtrlA).Replace("\n", "").Replace(DoubleCtrlA, CrLf);
					}
					normalized.Add(tag);
				}
				else
				{
					// Spaces are removed from the whole tag, parameters included. For this reason
					// ValidateParametersGuid compares field text with its spaces removed.
					string[] linkTagParameters = localizedTag.Replace(" ", "").Split(',').ToArray();
					// The localized value name becomes its tag; an unknown name throws "Invalid
					// value".
					linkTagParameters[0] = NormalizeValueName(options, linkTagParameters[0]);
					// Validation can rewrite parameters in place, so the entry is joined only
					// afterwards.
					OptionValue(linkTagParameters, OptionValueMode.ValidateParameters);
					normalized.Add(string.Join(",", linkTagParameters.ToArray()));
				}
				constant = !constant;
			}
			// A formula that ends in a tag leaves an empty final literal, which is dropped; an
			// empty input gives an empty array.
			if (0 < normalized.Count)
			{
				int last = normalized.Count - 1;
				if (string.IsNullOrEmpty(normalized[last]))
				{
					normalized.RemoveAt(last); // Last string added by Split
				}
			}
			return normalized.ToArray();
		}

		/// <summary>
		/// 0 gives an empty string, 1 gives "{ Space }" and larger counts give "{ Space, n }". The
		/// doubled braces in the format string are string.Format escapes.
		/// </summary>
		static string SpaceTag(int length)
		{
			return 0 != length
				? (1 != length
				? string.Format("{{ Space, {0} }}", length)
				: "{ Space }")
				: "";
		}

		/// <summary>
		/// Matches a localized name without regard to case by comparing lower-cased forms under the
		/// current culture, and returns the first matching option's tag.
		/// </summary>
		static string NormalizeValueName(IEnumerable<EvaluateOption> options, string localizedValueName)
		{
			string lowerValueName = localizedValueName.ToLower();
			foreach (EvaluateOption option in options)
			{
				if (0 == String.Compare(option.ValueNameLower, lowerValueName, StringComparison.CurrentCulture))
				{
					return option.Tag;
				}
			}
			throw new Exception("Invalid value: " + localizedValueName);
		}

		/// <summary>
		/// Reverses Normalize for display. Literal braces are doubled again, field Guids are
		/// swapped for their current text, and each tag becomes "{ name, params }". With noError,
		/// an unknown tag is shown as the tag itself instead of throwing.
		/// </summary>
		public string Localize(IEnumerable<string> normalized, bool noError = false)
		{
			EvaluateOption[] options = Options();
			string localized = string.Empty;
			bool constant = true;
			foreach (string normalizedTag in normalized)
			{
				if (constant)
				{
					// Doubling braces lets Normalize read them back as literal braces: "a{b"
					// becomes "a{{b".
					localized += normalizedTag.Replace(LocalizedTag, LocalizedTag + LocalizedTag).Replace(LocalizedTail, LocalizedTail + LocalizedTail);
				}
				else
				{
					string[] linkTagParameters = normalizedTag.Split(',');
					// Rewrites parameters in place, for example a field Guid replaced by the
					// field's text. For tags this class doesn't localize,
					// NotAStandardOptionException propagates.
					OptionValue(linkTagParameters, OptionValueMode.LocalizeParameters);
					// Many options share a tag, so the name shown is that of the first option in
					// Options() order with that tag.
					linkTagParameters[0] = LocalizeValueName(options, linkTagParameters[0], noError);
					localized += "{ " + string.Join(", ", linkTagParameters) + " }";
				}
				constant = !constant;
			}
			return localized;
		}

		/// <summary>
		/// Exact, case-sensitive tag match.
		/// </summary>
		static string LocalizeValueName(IEnumerable<EvaluateOption> options, string normalizedValueName, bool noError)
		{
			foreach (EvaluateOption option in options)
			{
				if (normalizedValueName == option.Tag)
				{
					return option.ValueName;
				}
			}
			if (noError)
			{
				return normalizedValueName;
			}
			throw new Exception("Invalid tag: " + normalizedValueName);
		}

		/// <summary>
		/// Literal entries become one-element arrays and tag entries are split on commas, so ["a ",
		/// "CuDa,YYYY"] gives [["a "], ["CuDa", "YYYY"]].
		/// </summary>
		public static IEnumerable<string[]> Formula(string[] normalized)
		{
			List<string[]> formula = new List<string[]>();

			bool constant = true;
			foreach (string s in normalized)
			{
				formula.Add(constant ? new string[] { s } : s.Split(','));
				constant = !constant;
			}

			return formula.ToArray();
		}

		// Evaluate
		protected Block Evaluate(IEnumerable<string[]> formula, CustomDocument indexFile = null)
		{
			// Evaluates each entry in turn, joins the parts into one Block, then resolves the
			// private line, page and Base64 markers. Taking m_Now once keeps every date and time
			// tag in one run on the same instant.
			m_Now = DateTime.Now;
			m_IndexFile = indexFile;
			Block block = new Block();
			bool constant = true;
			// These flags record whether any line or page tag, line separator or Base64 marker was
			// seen, so the passes after the loop run only when needed.
			bool text = false;
			bool multiLine = false;
			bool base64 = false;
			// Evaluate each rank
			foreach (string[] parameters in formula)
			{
				// OptionBraces overrides OptionValue filters
				Block rankOfBlock = constant ? FilterPathName(OptionValue(parameters, OptionValueMode.EvaluateConstant))
					: "EmFN" == parameters[0] || "EmFA" == parameters[0] || "EmFF" == parameters[0]
					|| "EmTN" == parameters[0] || "EmTA" == parameters[0] || "EmTF" == parameters[0]
					|| "EmTN" == parameters[0] || "EmTA" == parameters[0] || "EmTF" == parameters[0]
					|| "EmCN" == parameters[0] || "EmCA" == parameters[0] || "EmCF" == parameters[0]
					|| "EmCN" == parameters[0] || "EmCA" == parameters[0] || "EmCF" == parameters[0]
                    || "EmSu" == parameters[0]
                    ? FilterFileName(OptionValue(parameters, OptionValueMode.Evaluate))
					: FilterPathName(OptionValue(parameters, OptionValueMode.Evaluate));
				// Substitute some tags and escape some rank of block with private tags
				if (!constant)
				{
					// The part was filtered just above. Email sender, recipient and subject tags
					// use FilterFileName; every other part, literal text included, uses
					// FilterPathName. Tags starting with Tx are then swapped for DoubleCtrlA plus
					// the rest of the tag (LS, LN, LC or PN), because their values depend on the
					// finished block.
					if (parameters[0].StartsWith("Tx"))
					{
						text = true;
						if ("TxLS" == parameters[0])
						{
							multiLine = true;
						}
						// The value from Value is discarded, but Value has still run, so TxPN
						// needs a stored document.
						rankOfBlock = new Block(DoubleCtrlA + parameters[0].Substring(2));
					}
					else if ("SoF6" == parameters[0] && !m_InlineBase64)
					{
						// Base64 output is deferred the same way when it isn't inlined; this
						// marker keeps the full SoF6 tag.
						base64 = true;
						rankOfBlock = new Block(DoubleCtrlA + parameters[0]);
					}
				}
				// A part with no lines adds nothing and leaves the block untouched.
				if (0 < rankOfBlock.LineCount)
				{
					if (m_KeepMultiLine)
					{
						// In running-text mode, a part whose text is empty is skipped.
						if (!string.IsNullOrEmpty(rankOfBlock.Text(false)))
						{
							if (0 == block.LineCount)
							{
								block.AddLines(rankOfBlock.Lines);
							}
							else
							{
								// The part's first line continues the block's last line, and its
								// other lines follow as new lines: a block "Dear " plus a two-line
								// part "A", "B" gives "Dear A" and "B".
								block.AddToLine(block.LineCount - 1, rankOfBlock.Lines[0]);
								// rankOfBlock was not empty so at least one line was added
								for (int i = 1; i < rankOfBlock.LineCount; i++)
								{
									block.AddLine(rankOfBlock.Lines[i]);
								}
							}
						}
					}
					else
					{
						// Row mode: a block of zero or one line is first widened to the part's
						// line count, using copies of its only line or of an empty line.
						if (1 >= block.LineCount)
						{
							Line lastLine = 0 == block.LineCount ? new Line() : block.Lines[0];
							for (int i = block.LineCount; i < rankOfBlock.LineCount; i++)
							{
								// Each added row gets its own DeepCopy, because AddToLine later
								// extends the rows one by one.
								block.AddLine(lastLine.DeepCopy());
							}
						}
						// A one-line part is appended to every row: rows "ID-1", "ID-2" plus
						// ".pdf" give "ID-1.pdf", "ID-2.pdf".
						if (1 == rankOfBlock.Lines.Count)
						{
							for (int i = rankOfBlock.LineCount; i < block.LineCount; i++)
							{
								// add one line to rankOfBlock, to add it in next loop
								rankOfBlock.AddLine(new Line());
							}
							Line repeatedLine = rankOfBlock.Lines[0];
							for (int i = 0; i < block.LineCount; i++)
							{
								block.AddToLine(i, repeatedLine.DeepCopy());
							}
						}
						else
						{
							// Two multi-line parts are joined row by row and must have the same
							// line count, so rows "A", "B", "C" joined with a two-line part throw.
							if (rankOfBlock.Lines.Count != block.LineCount)
							{
								throw new Exception("Unable to evaluate value with multiple multi-line values of different lengths.");
							}
							for (int i = 0; i < block.LineCount; i++)
							{
								block.AddToLine(i, rankOfBlock.Lines[i]);
							}
						}
					}
				}
				constant = !constant;
			}
			// Runs only when a line or page tag was seen, and only after every part has been
			// joined, so the numbers and counts cover the whole block.
			if (text)
			{
				// replace escaped rank of block
				List<Line> lines = block.Lines;
				if (multiLine)
				{
					// Each line-separator marker starts a new line, so x, marker, y becomes the
					// lines "x" and "y". Each piece keeps the SourceInfo of the word group it came
					// from.
					string[] separator = new string[] { DoubleCtrlA + "LS" };
					lines = new List<Line>();
					foreach (Line line in block.Lines)
					{
						Line newLine = new Line();
						foreach (WordGroup wordGroup in line.WordGroups)
						{
							string[] parts = wordGroup.Text().Split(separator, StringSplitOptions.None);
							if (null != parts && 0 < parts.Length)
							{
								newLine.AddWordGroup(new WordGroup(parts[0], wordGroup.SourceInfo));
								for (int i = 1; i < parts.Length; i++)
								{
									lines.Add(newLine);
									newLine = new Line(new WordGroup(parts[i], wordGroup.SourceInfo));
								}
							}
						}
						lines.Add(newLine);
					}
				}
				// Empty word groups are removed, but a line left with no groups is kept. A
				// trailing separator therefore still adds an empty line, and that line counts
				// toward the line count.
				lines = lines
					.Select(line => line.WordGroups.Where(wordGroup => 0 < wordGroup.Text().Length).ToList()) // remove empty wordgroups
					.Select(wordGroups => new Line(wordGroups))
					.ToList();
				string pageNumberTag = DoubleCtrlA + "PN";
				string lineNumberTag = DoubleCtrlA + "LN";
				string lineCountTag = DoubleCtrlA + "LC";
				// The line count is taken after splitting, so one line with two separators gives
				// 3.
				string lineCountValue = Convert.ToString(lines.Count);
				for (int lineIndex = 0; lineIndex < lines.Count; ++lineIndex)
				{
					Line line = lines[lineIndex];
					string lineNumberValue = Convert.ToString(lineIndex + 1);
					TextSourceInfo sourceInfo = line.SourceInfo();
					string pageNumberValue = string.Empty;
					// The page number comes from the separate page's index if set, else from the
					// line's own source page; both are zero-based. When neither is 0 or more, the
					// marker becomes empty.
					if (0 <= m_SeparatePageInfo.PageIndex)
					{
						pageNumberValue = string.Format("{0}", 1 + m_SeparatePageInfo.PageIndex);
					}
					else if (0 <= sourceInfo.PageIndex)
					{
						pageNumberValue = string.Format("{0}", 1 + sourceInfo.PageIndex);
					}
					foreach (WordGroup wordGroup in line.WordGroups)
					{
						// Markers are replaced in every word group of the line, so several line
						// tags on one line all get the same values.
						wordGroup.SetText(wordGroup.Text().Replace(lineNumberTag, lineNumberValue).Replace(lineCountTag, lineCountValue).Replace(pageNumberTag, pageNumberValue));
					}
				}
				block.Lines = lines;
			}
            // Without an index file, the Base64 marker is replaced by the literal word Base64 and
            // the block is returned.
            if (null == indexFile)
            {
				// Replace escaped base64 for workflow actions
				if (base64)
				{
					string mintag = DoubleCtrlA + "SoF6";
					foreach (Line line in block.Lines)
					{
						foreach (WordGroup wordGroup in line.WordGroups)
						{
							string wordGroupText = wordGroup.Text();
							wordGroup.SetText(wordGroupText.Replace(mintag, "Base64"));
						}
					}
				}
				return block;
			}
            else
            {
				// With an index file, the block is rendered to one string using the file's line
				// separator and appended. The text is split at the first Base64 marker only, and
				// AppendFile is called at that point.
				string s = block.Text(indexFile.LineSeparator, "", " ", false);
				string dctrla_base64 = DoubleCtrlA + "SoF6";
				int n = s.IndexOf(dctrla_base64);
				if (-1 != n)
				{
					indexFile.Append(s.Substring(0, n));
					indexFile.AppendFile();
					// n + 6 skips the marker: two control characters plus the four letters of
					// SoF6.
					indexFile.Append(s.Substring(n + 6));
				}
				else
				{
					indexFile.Append(s);
				}
				// The output has already gone to the index file, so an empty Block is returned.
				return new Block();
			}
		}

		/// <summary>
		/// Looks only at tag entries and compares the tag name without its parameters, ignoring
		/// case, so "cuda" matches "CuDa,YYYY".
		/// </summary>
		public static bool ContainsTag(string[] normalized, string tag)
		{
			bool constant = true;
			foreach (string normalizedTag in normalized)
			{
				if (!constant)
				{
					string tagWithParameters = normalizedTag.Split(',')[0];
					if (0 == string.Compare(tag, tagWithParameters, StringComparison.CurrentCultureIgnoreCase))
					{
						return true;
					}
				}
				constant = !constant;
			}
			return false;
		}

		/// <summary>
		/// Collects a tag's distinct first parameters as integers, sorted, with a missing parameter
		/// counted as 0: EmTN,2, EmTN and EmTN,2 give [0, 2]. A non-numeric parameter makes
		/// Convert.ToInt32 throw.
		/// </summary>
		public static List<int> TagParameters(string[] normalized, string tag)
		{
			List<int> tagParameters = new List<int>();
			bool constant = true;
			foreach (string normalizedTag in normalized)
			{
				if (!constant)
				{
					string[] tastAndParameters = normalizedTag.Split(',');
					string tagWithParameters = tastAndParameters[0];
					if (0 == string.Compare(tag, tagWithParameters, StringComparison.CurrentCultureIgnoreCase))
					{
						int parameter = 1 < tastAndParameters.Length ? Convert.ToInt32(tastAndParameters[1]) : 0;
						if (!tagParameters.Contains(parameter))
						{
							tagParameters.Add(parameter);
						}
					}
				}
				constant = !constant;
			}
			tagParameters.Sort();
			return tagParameters;
		}

		/// <summary>
		/// Like TagParameters, but for Guid parameters. Tag entries without a parameter are
		/// skipped, duplicates are removed by their text, and each remaining text is parsed by new
		/// Guid, which throws on malformed text.
		/// </summary>
		public static Guid[] TagGuids(string[] normalized, string tag)
		{
			List<string> tagParameters = new List<string>();
			bool constant = true;
			foreach (string normalizedTag in normalized)
			{
				if (!constant)
				{
					string[] tastAndParameters = normalizedTag.Split(',');
					string tagWithParameters = tastAndParameters[0];
					if (0 == string.Compare(tag, tagWithParameters, StringComparison.CurrentCultureIgnoreCase) && 1 < tastAndParameters.Length)
					{
						string parameter = tastAndParameters[1];
						if (!tagParameters.Contains(parameter))
						{
							tagParameters.Add(parameter);
						}
					}
				}
				constant = !constant;
			}
			return tagParameters.Select(tagParameter => new Guid(tagParameter)).ToArray();
		}

		/// <summary>
		/// True when any of the given tags appears.
		/// </summary>
		public static bool ContainsTag(string[] normalized, string[] tags)
		{
			return tags.Any(tag => ContainsTag(normalized, tag));
		}

		/// <summary>
		/// Date and time parameters need no localizing, so these methods leave the array unchanged.
		/// </summary>
		protected void LocalizeParametersDate(string[] parameters)
		{
		}

		protected void LocalizeParametersTime(string[] parameters)
		{
		}

		protected void LocalizeParametersTimeEx(string[] parameters)
		{
		}

		/// <summary>
		/// Replaces a Guid parameter with the matching value's text for display. An unparsable or
		/// unknown Guid leaves the parameter as it was, because the exception is swallowed.
		/// ValidateParametersGuid maps the text back.
		/// </summary>
		protected void LocalizeParametersGuid(string[] parameters, IDictionary<Guid, FieldValue> guids)
		{
			try
			{
				if (2 == parameters.Length)
				{
					parameters[1] = guids[new Guid(parameters[1])].Value.Text(Syntax);
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Refuses any parameter: an array of length 1 holds only the tag.
		/// </summary>
		protected static void ValidateParametersNone(string[] parameters)
		{
			if (1 < parameters.Length)
			{
				throw new Exception(parameters[0] + " has no parameter.");
			}
		}

		/// <summary>
		/// Allows 0 to 2 parameters, so at most 3 entries counting the tag.
		/// </summary>
		protected static void ValidateParameters0To2(string[] parameters)
		{
			if (3 < parameters.Length)
			{
				throw new Exception(parameters[0] + " requires only up to two parameters.");
			}
		}

		/// <summary>
		/// Allows one optional integer parameter, checked against mini..maxi inclusive; more than
		/// one parameter throws.
		/// </summary>
		protected static void ValidateParameters0To1Int32(string[] parameters, int mini, int maxi)
		{
			if (2 < parameters.Length)
			{
				throw new Exception(parameters[0] + " requires only up to one parameter.");
			}
			else if (1 < parameters.Length)
			{
				ValidateParameterInt32(parameters, 1, mini, maxi);
			}
		}

		/// <summary>
		/// Requires exactly one integer parameter in mini..maxi inclusive.
		/// </summary>
		protected static void ValidateParameters1Int32(string[] parameters, int mini, int maxi)
		{
			if (2 != parameters.Length)
			{
				throw new Exception(parameters[0] + " requires one and only one parameter.");
			}
			else
			{
				ValidateParameterInt32(parameters, 1, mini, maxi);
			}
		}

		/// <summary>
		/// Convert.ToInt32 throws its own exception for non-numeric text. The range message names
		/// the parameter by its index, where 1 is the first parameter after the tag.
		/// </summary>
		static void ValidateParameterInt32(string[] parameters, int parameterIndex, int mini, int maxi)
		{
			int parameter = Convert.ToInt32(parameters[parameterIndex]);
			if (parameter < mini || maxi < parameter)
			{
				throw new Exception(String.Format("{0}: Parameter {1} must be a number from {2} to {3}.", parameters[0], parameterIndex, mini, maxi));
			}
		}

		/// <summary>
		/// ChSp,4 gives four spaces, ChSp,0 an empty string and plain ChSp one space.
		/// </summary>
		protected static string Spaces(string[] parameters)
		{
			return 2 == parameters.Length
				? new string(' ', Convert.ToInt32(parameters[1]))
				: " ";
		}

		/// <summary>
		/// Requires exactly one parameter from the same list of formats that ConvertDate accepts,
		/// matched case-sensitively.
		/// </summary>
		protected static void ValidateParametersDate(string[] parameters)
		{
			if (2 != parameters.Length || !new string[] { "System", "DDMMYYYY", "MMDDYYYY", "YYYYMMDD", "JJJ",
				"YYJJJ", "DD", "DDD", "MM", "MMM", "YY", "YYYY", "W", "WW" }.Contains(parameters[1]))
			{
				throw new Exception(parameters[0] + ": Missing or invalid parameter.");
			}
		}

		/// <summary>
		/// Values 1 to 3 pick the English phrases; 0, and any value that IsWithin(0, 3) rejects,
		/// give an empty string.
		/// </summary>
		private static string ConvertImportCondition(Email.ImportConditionType importCondition)
		{
			int value = (int)importCondition;
			return new string[] { "", "with valid attachments", "without valid attachments", "without attachments" }[
				value.IsWithin(0, 3) ? value : 0];
		}

		/// <summary>
		/// Formats with the current culture. System uses the short date pattern, DDD and MMM give
		/// abbreviated day and month names, and JJJ is the zero-padded day of the year: day 45
		/// becomes "045".
		/// </summary>
		protected static string ConvertDate(string format, DateTime date)
		{
			DateTime value = date;
			switch (format)
			{
			case "System":
				return value.ToShortDateString();
			case "DDMMYYYY":
				return value.ToString("ddMMyyyy");
			case "MMDDYYYY":
				return value.ToString("MMddyyyy");
			case "YYYYMMDD":
				return value.ToString("yyyyMMdd");
			case "JJJ":
				return String.Format("{0:D3}", value.DayOfYear);
			case "YYJJJ":
				// Two-digit year followed by the three-digit day of the year: day 45 of a year
				// ending in 07 gives "07045".
				return String.Format("{1:D2}{0:D3}", value.DayOfYear, value.Year % 100);
			case "DD":
				return value.ToString("dd");
			case "DDD":
				return value.ToString("ddd");
			case "MM":
				return value.ToString("MM");
			case "MMM":
				return value.ToString("MMM");
			case "YY":
				return value.ToString("yy");
			case "YYYY":
				return value.ToString("yyyy");
			case "W":
				// ISO 8601 week of the year from System.Globalization.ISOWeek, 1 to 53. W is
				// unpadded and WW is padded to two digits, so week 7 gives "7" and "07".
				return String.Format("{0}", ISOWeek.GetWeekOfYear(value));
			case "WW":
				return String.Format("{0:D2}", ISOWeek.GetWeekOfYear(value));
			}
			throw new Exception("Invalid date format: " + format);
		}

		/// <summary>
		/// Requires exactly one parameter from the formats that ConvertTime accepts.
		/// </summary>
		protected static void ValidateParametersTime(string[] parameters)
		{
			if (2 != parameters.Length || !new string[] { "System", "HHmmss", "hhmmsstt", "HH", "hh", "mm", "ss", "tt" }.Contains(parameters[1]))
			{
				throw new Exception(parameters[0] + ": Missing or invalid parameter.");
			}
		}

		/// <summary>
		/// Same as ValidateParametersTime plus TZ, which only ConvertTimeEx handles.
		/// </summary>
		protected static void ValidateParametersTimeEx(string[] parameters)
		{
			if (2 != parameters.Length || !new string[] {
				"System", "HHmmss", "hhmmsstt", "HH", "hh", "mm", "ss", "tt", "TZ"
			}.Contains(parameters[1]))
			{
				throw new Exception(parameters[0] + ": Missing or invalid parameter.");
			}
		}

		/// <summary>
		/// Hours are total hours cast to int, not wrapped at a day: 1 day 2 h 5 min 3 s gives
		/// "26:05:03".
		/// </summary>
		protected static string ConvertTimeSpan(TimeSpan duration)
		{
			return String.Format("{0:D2}:{1:D2}:{2:D2}", (int)duration.TotalHours, duration.Minutes, duration.Seconds);
		}

		/// <summary>
		/// HH is 24-hour, hh is 12-hour and tt is the current culture's AM/PM designator; System
		/// uses the long time pattern. For 14:05:09, HHmmss gives "140509" and hhmmsstt gives
		/// "020509PM" where the designator is PM.
		/// </summary>
		protected static string ConvertTime(string format, DateTime date)
		{
			DateTime value = date;
			switch (format)
			{
			case "System":
				return value.ToLongTimeString();
			case "HHmmss":
				return value.ToString("HHmmss");
			case "hhmmsstt":
				return value.ToString("hhmmsstt");
			case "HH":
				return value.ToString("HH");
			case "hh":
				return value.ToString("hh");
			case "mm":
				return value.ToString("mm");
			case "ss":
				return value.ToString("ss");
			case "tt":
				return value.ToString("tt");
			}
			throw new Exception("Invalid time format: " + format);
		}

		/// <summary>
		/// Same formats as ConvertTime, plus TZ, which returns the time-zone text passed in; value
		/// is formatted as given, with no zone conversion.
		/// </summary>
		protected static string ConvertTimeEx(string format, DateTime value, string timeZone)
		{
			switch (format)
			{
			case "System":
				return value.ToLongTimeString();
			case "HHmmss":
				return value.ToString("HHmmss");
			case "hhmmsstt":
				return value.ToString("hhmmsstt");
			case "HH":
				return value.ToString("HH");
			case "hh":
				return value.ToString("hh");
			case "mm":
				return value.ToString("mm");
			case "ss":
				return value.ToString("ss");
			case "tt":
				return value.ToString("tt");
			case "TZ":
				return timeZone;
			}
			throw new Exception("Invalid time format: " + format);
		}

		/// <summary>
		/// Centimetres are kept as they are, or divided by 2.54 for inches. Convert.ToString uses
		/// the current culture, so 21 cm prints as about 8.267717 in that culture's decimal format
		/// when not metric.
		/// </summary>
		static string ConvertLength(float valueCm, bool isMetric)
		{
			float value = isMetric ? valueCm : valueCm / 2.54f;
			return Convert.ToString(value);
		}

		/// <summary>
		/// Takes the page size from the first source available. That is an explicit size in
		/// SeparatePageInfo with a positive height, else page PageIndex of the named PDF read
		/// through DevExpress's PdfDocumentProcessor, else a zero size, which prints "0".
		/// </summary>
		string ConvertPageSize(bool width)
		{
			SizeF pageSizeCm;
			if (0 < m_SeparatePageInfo.PageSizeCm.Height)
			{
				pageSizeCm = m_SeparatePageInfo.PageSizeCm;
			}
			else if (!String.IsNullOrEmpty(m_SeparatePageInfo.PdfFileName))
			{
				// The processor is disposed after each call, so the PDF is loaded again for every
				// page-size tag.
				using (PdfDocumentProcessor processor = new PdfDocumentProcessor())
				{
					processor.LoadDocument(m_SeparatePageInfo.PdfFileName);
					pageSizeCm = processor.PageSizePt(m_SeparatePageInfo.PageIndex).PtToCm();
				}
			}
			else
			{
				pageSizeCm = new SizeF();
			}
			return ConvertLength(width ? pageSizeCm.Width : pageSizeCm.Height, Convert.ToBoolean(m_ServerInfo.Info["SI.IsMetric"]));
		}

		/// <summary>
		/// Accepts the parameter as a Guid key of guids, or failing that as a value's text compared
		/// without spaces and ignoring case. On a text match, parameters[1] is rewritten to the
		/// Guid, so the normalized formula stores the key. The outer catch replaces every failure,
		/// including the throw just below, with the "invalid parameter" message.
		/// </summary>
		protected void ValidateParametersGuid(string[] parameters, IDictionary<Guid, FieldValue> guids)
		{
			try
			{
				if (2 == parameters.Length)
				{
					try
					{
						// new Guid throws on text that isn't a Guid, and the inner catch lets such
						// text fall through to the text comparison.
						if (guids.Keys.Contains(new Guid(parameters[1])))
						{
							return;
						}
					}
					catch
					{
					}
					foreach (KeyValuePair<Guid, FieldValue> field in guids)
					{
						// Normalize has removed the spaces from tags, so the value text loses its
						// spaces too before comparing; the first matching value wins.
						if (0 == String.Compare(parameters[1], field.Value.Value.Text(Syntax).Replace(" ", ""), StringComparison.CurrentCultureIgnoreCase))
						{
							parameters[1] = field.Key.ToString();
							return;
						}
					}
				}
				throw new Exception(parameters[0] + ": Missing or invalid parameter.");
			}
			catch
			{
				throw new Exception(parameters[0] + ": invalid parameter.");
			}
		}

		/// <summary>
		/// An index past the end of the array gives an empty string instead of throwing.
		/// </summary>
		protected static string ConvertAddress(EmailAddress[] addresses, int indexAddress, int what)
		{
			return indexAddress < addresses.Length ? EmailAddress(addresses[indexAddress], what) : "";
		}

		static string EmailAddress(EmailAddress address, int format)
		{
			// Without a display name, only the address is written, whatever the format. Otherwise
			// 2 gives the name, 1 the address and 0 "name (address)". A null entry gives an empty
			// string.
			return null != address ? string.Format(String.IsNullOrEmpty(address.DisplayName) ? "{0}{1}" : 2 == format ? "{0}" : 1 == format ? "{1}" : "{0} ({1})",
					address.DisplayName, address.Address)
					: "";
		}

		static string EmailAddresses(IEnumerable<EmailAddress> addresses, int format)
		{
			// Joined with the current culture's list separator plus a space, such as "; " where
			// the separator is ';'.
			return string.Join(CultureInfo.CurrentCulture.TextInfo.ListSeparator + " ", addresses.Select(address => EmailAddress(address, format)));
		}

		/// <summary>
		/// Null addresses give an empty string, and no parameter or "0" joins all addresses.
		/// Otherwise the parameter is a one-based position, so EmTN,2 gives the second recipient's
		/// name. A position past the end or non-numeric text is swallowed, giving an empty string.
		/// </summary>
		protected static string ConvertAddress(string[] parameters, EmailAddress[] addresses, int what)
		{
			if (null != addresses)
			{
				if (2 != parameters.Length || "0" == parameters[1])
				{
					return EmailAddresses(addresses, what);
				}
				else
				{
					try
					{
						return EmailAddress(addresses[Convert.ToInt32(parameters[1]) - 1], what);
					}
					catch
					{
					}
				}
			}
			return string.Empty;
		}

		/// <summary>
		/// Format "0" gives degrees, minutes and seconds with N or S, and "1" gives the invariant
		/// decimal; anything else throws.
		/// </summary>
		protected static string ConvertLatitude(string format, double value)
		{
			switch (format)
			{
			case "0":
				return CoordinateToString(value, new string[] { "N", "S" });
			case "1":
				return Convert.ToString(value, CultureInfo.InvariantCulture);
			default:
				throw new Exception("Invalid latitude format: " + format);
			}
		}

		/// <summary>
		/// Degrees, minutes and seconds with the hemisphere letter: hemispheres[0] for a positive
		/// value, hemispheres[1] for a negative one, e.g. 50.8503 gives 50°51'1.08"N.
		/// </summary>
		protected static string CoordinateToString(double value, string[] hemispheres)
		{
			// The hemisphere is picked from the sign before the value is made positive, so the
			// output never carries a minus sign.
			var hemisphere = value < 0 ? hemispheres[1] : hemispheres[0];
			value = Math.Abs(value);
			var degrees = (int)value;
			var minutes = (int)((value - degrees) * 60);
			var seconds = Math.Round(((value - degrees) * 60 - minutes) * 60, 2);
			return string.Format(CultureInfo.InvariantCulture, "{0}°{1}'{2}\"{3}", degrees, minutes, seconds, hemisphere);
		}

		/// <summary>
		/// Same as ConvertLatitude, with E for positive values and W for negative ones.
		/// </summary>
		protected static string ConvertLongitude(string format, double value)
		{
			switch (format)
			{
			case "0":
				return CoordinateToString(value, new string[] { "E", "W" });
			case "1":
				return Convert.ToString(value, CultureInfo.InvariantCulture);
			default:
				throw new Exception("Invalid longitude format: " + format);
			}
		}

		/// <summary>
		/// Used for email sender, recipient and subject values. On Windows the invalid file-name
		/// set also contains slashes and backslashes, so those become the mask character too.
		/// </summary>
		Block FilterFileName(Block block)
		{
			return FilterChars(block, Path.GetInvalidFileNameChars());
		}

		/// <summary>
		/// Used for literal text and for every tag value not routed to FilterFileName.
		/// </summary>
		Block FilterPathName(Block block)
		{
			return FilterChars(block, Path.GetInvalidPathChars());
		}

		/// <summary>
		/// Edits the word groups in place and returns the same block; Text syntax leaves it
		/// unchanged.
		/// </summary>
		Block FilterChars(Block block, char[] invalidChars)
		{
			switch (Syntax)
			{
			// Text (URLs, bodies, subjects) keeps its characters; only paths are filtered.
			case SyntaxType.WindowsPath:
			case SyntaxType.UnixPath:
				foreach (Line line in block.Lines)
				{
					foreach (WordGroup wordGroup in line.WordGroups)
					{
						// Quotes and angle brackets get readable replacements, and *, : and ? get
						// look-alike characters, before the generic pass, so they don't all become
						// the mask. Any invalid character left over becomes '¦'. With WindowsPath,
						// "a:b*c" becomes "a꞉b˟c".
						string text = wordGroup.Text().Replace('"', '\'').Replace('<', '(').Replace('>', ')').Replace('*', _MaskStar).Replace(':', _MaskColon).Replace('?', _MaskQuestion);
						wordGroup.SetText(invalidChars.Aggregate(text, (current, ch) => current.Replace(ch, _Mask)));
					}
				}
				break;
			// Slashes and backslashes are removed outright, so a value can't open a subfolder.
			// Afterwards * and ? are put back, keeping wildcards, while the colon stays masked.
			case SyntaxType.WindowsPathNoLevel:
				foreach (Line line in block.Lines)
				{
					foreach (WordGroup wordGroup in line.WordGroups)
					{
						string text = wordGroup.Text().Replace('"', '\'').Replace('<', '(').Replace('>', ')').Replace('*', _MaskStar).Replace(':', _MaskColon).Replace('?', _MaskQuestion).Replace("\\", "").Replace("/", "");
						wordGroup.SetText(invalidChars.Aggregate(text, (current, ch) => current.Replace(ch, _Mask)).Replace(_MaskStar, '*').Replace(_MaskQuestion, '?'));
					}
				}
				break;
			}

			return block;
		}

		/// <summary>
		/// Control characters used only inside private markers; Normalize refuses input that
		/// contains either one.
		/// </summary>
		const char _TagLeft = '\u0001';
		const char _TagRight = '\u0002';
		/// <summary>
		/// Look-alike characters for *, : and ?, followed by the mask used for any other invalid
		/// path character.
		/// </summary>
		const char _MaskStar = '˟';
		const char _MaskColon = '꞉';
		const char _MaskQuestion = '¿';
		const char _Mask = '¦';
		/// <summary>
		/// The braces users type; a doubled brace stands for a literal brace.
		/// </summary>
		const string LocalizedTag = "{";
		const string LocalizedTail = "}";
		const string CrLf = "\r\n";
		static readonly char[] PrivateTagChars = new char[] { _TagLeft, _TagRight };
		/// <summary>
		/// Trimmed off resource labels before they become one of the '|'-separated parts of a menu
		/// entry.
		/// </summary>
		static readonly char[] MyTrimChars = new char[] { '|' };

		/// <summary>
		/// DoubleCtrlA marks an escaped opening brace during Normalize and prefixes the line, page
		/// and Base64 markers during Evaluate. DoubleCtrlB marks an escaped closing brace.
		/// </summary>
		static readonly String DoubleCtrlA = new string(new char[] { _TagLeft, _TagLeft });
		static readonly String DoubleCtrlB = new string(new char[] { _TagRight, _TagRight });
	}
}
