/*
 * Sums the numeric lines of one document field and writes the total into another field, with a set
 * number of decimals, a set decimal separator, and the page area the summed lines came from.
 * Settings are saved and loaded in a versioned text format and changed through a setup dialog. For
 * each document, Apply parses each non-empty line with a copy of the current culture, optionally
 * rounds the sum down, formats it and stores it as a Block.
 */
using EvlaNia.DebugInfo;
using EvlaNia.Document;
using EvlaNia.Evaluate;
using EvlaNia.Text;
using RaltaVik;
using RaltaVik.Database;
using RaltaVik.Exceptions;
using RaltaVik.Extensions;
using EvlaNia.Activation;
using EvlaNia.MetaServer;
using MiroNor;
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Globalization;

namespace EvlaNia.Actions.Extract.Edit.CalcTotal
{
    public class ExtractRuleEditCalcTotal : IExtractRule, ISerializable
    {
        public bool   Enabled { get; set; } = true;
        public string Description { get; set; } = string.Empty;
        public Guid TypeId { get { return new Guid("{2EC1893C-D39D-496F-8312-79FD6C654F9F}"); } }
        public string Label { get { return "Calculate Column Total"; } }
        public override string ToString() { return Label; }
        public string Category { get { return "Extract Rule"; } }

        public Guid   FieldId;
        public Guid   SourceFieldId;

        /// <summary>
        /// Both defaults come from the current culture when the rule is created; loading saved
        /// settings overwrites them.
        /// </summary>
        public string DecimalSeparator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
        public int    Decimals = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalDigits;

        public bool RoundDown;

        public string Settings(Field[] fields) { return Field.IdToLabel(fields, FieldId, "Field not found"); }

        //**********************************************************************
        // Deserialize
        //**********************************************************************
        public ISerializable Deserialize(TextDeserializer reader)
        {
            // Only version 0 is understood, and its reads must stay in the same order as the
            // writes in Serialize; any other version throws.
            int version = reader.ReadInt32();
            switch (version)
            {
                case 0: return new ExtractRuleEditCalcTotal()
                {
                    Enabled = reader.ReadBoolean(),
                    Description = reader.ReadString(),
                    FieldId = reader.ReadGuid(),
                    SourceFieldId = reader.ReadGuid(),
                    DecimalSeparator = reader.ReadString(),
                    Decimals = reader.ReadInt32(),
                    RoundDown = reader.ReadBoolean()
                };
                default: throw new DeserializeException(GetType(), version);
            }
        }
        
        //**********************************************************************
        // Serialize
        //**********************************************************************
        public void Serialize(TextSerializer writer)
        {
            // Any change to the order of these writes needs a matching change to the reads in
            // Deserialize.
            writer.Write((int)0); // version
            writer.Write(Enabled);
            writer.Write(Description);
            writer.Write(FieldId);
            writer.Write(SourceFieldId);
            writer.Write(DecimalSeparator);
            writer.Write(Decimals);
            writer.Write(RoundDown);
        }
        //**********************************************************************
        // Setup
        //**********************************************************************
        public bool Setup(AppSettings appSettings, Control parent, string ruleNumber, ServerInfo serverInfo, string[] groupNames, Guid workflowId, string workflowName, string[] passwords, int fitTypes, string pageSize, int jpegQuality, Field[] fields, IExtractRule[] rules, bool extract, int pageIndex)
        {
            using (ExtractRuleEditCalcTotalSetupDialog dialog = new ExtractRuleEditCalcTotalSetupDialog(appSettings, this, ruleNumber, serverInfo, fields))
            {
                // Returns true only when the dialog closes with OK.
                return DialogResult.OK == dialog.ShowDialog(parent);
            }
        }
        //**********************************************************************
        // Apply
        //**********************************************************************
        public void Apply(Log log, DbManager db, ServerInfo serverInfo, LicenseInfo licenseInfo, bool setup, bool extract, SeparatePageInfo separatePageInfo, DocumentDirectories documentDirectories, WfDocument document)
        {
            FieldValue sourceFalueValue = document.FieldValues.GetValue(SourceFieldId);

            CultureInfo cultureInfo = new CultureInfo(CultureInfo.CurrentCulture.Name);
            // The culture copy is used both to parse every line and to format the total, so the
            // separator is changed only when decimals are shown.
            if (Decimals != 0) { cultureInfo.NumberFormat.NumberDecimalSeparator = DecimalSeparator; }
            cultureInfo.NumberFormat.NumberGroupSeparator = string.Empty;

            // Takes "0." plus Decimals zeros, e.g. Decimals 2 gives "0.00". Decimals above 9 makes
            // Substring throw.
            string psFormat = Decimals == 0 ? "0" : "0.000000000".Substring(0, 2 + Decimals);

            decimal dwTotal = 0;
            TextSourceInfo sourceInfo = new TextSourceInfo();
            // Lines with null or empty text are skipped. Any other line that is not a number makes
            // Convert.ToDecimal throw, which ends Apply before a value is set.
            foreach (Line line in sourceFalueValue.Value.Lines.Where((l) => !string.IsNullOrEmpty(l.Text()))) //nullチェック
            {
                decimal dwValue = Convert.ToDecimal(line.Text(), cultureInfo);
                dwTotal += dwValue;

                // Lines with page index -1 have no location. The first located line's info is
                // copied, later lines on the same page widen its rectangle, and lines on other
                // pages are left out.
                if (-1 != line.SourceInfo().PageIndex)
                {
                    if (-1 == sourceInfo.PageIndex) { sourceInfo = line.SourceInfo().DeepCopy(); }
                    if (sourceInfo.PageIndex == line.SourceInfo().PageIndex) { sourceInfo.RectanglePt = RectangleF.Union(sourceInfo.RectanglePt, line.SourceInfo().RectanglePt); }
                }
            }
            if (RoundDown)
            {
                // Scales to the last kept decimal, e.g. Decimals 2 gives 100, so 12.346 becomes
                // 1234.6 and floors to 12.34.
                decimal dwRoundOver = Convert.ToDecimal("100000000000000000000".Substring(0, Decimals + 1));
                // Math.Floor moves negative totals away from zero, e.g. -12.346 becomes -12.35.
                dwTotal = Math.Floor(dwTotal * dwRoundOver) / dwRoundOver;
            }
            // Without RoundDown, the format string rounds to Decimals places instead of cutting
            // them off.
            string psTotal = dwTotal.ToString(psFormat, cultureInfo);
            // Removes a separator left at the end of the text; an empty separator skips this
            // check.
            if (0 < DecimalSeparator.Length && psTotal.EndsWith(DecimalSeparator))
            {
                psTotal = psTotal.Substring(0, psTotal.Length - DecimalSeparator.Length);
            }
            
            // The block joins the total text with the merged location, or with the starting source
            // info if no summed line had a page.
            Block block = new Block(psTotal, sourceInfo);

            document.SetFieldValue(FieldId, block);
        }
    }
}
