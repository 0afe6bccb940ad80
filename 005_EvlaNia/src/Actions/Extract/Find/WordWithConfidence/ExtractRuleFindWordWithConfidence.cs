/*
 * Takes the words of one document field, keeps those whose recognition confidence reaches a
 * threshold, and writes them into a target field. The setup dialog edits the settings, and
 * Serialize and Deserialize persist them in a fixed, versioned order. The public Apply reads the
 * source field and filters it through the private static Apply. It then either replaces or appends
 * to the target's current value, optionally drops words already present, and stores the result on
 * the document.
 */
using DevExpress.XtraEditors;
using RaltaVik;
using RaltaVik.Database;
using RaltaVik.Exceptions;
using RaltaVik.Extensions;
using MiroNor;
using EvlaNia.Activation;
using EvlaNia.DebugInfo;
using EvlaNia.Document;
using EvlaNia.Evaluate;
using EvlaNia.MetaServer;
using EvlaNia.Text;
using System;
using System.Linq;
using System.Windows.Forms;

namespace EvlaNia.Actions.Extract.Find.WordWithConfidence
{
    public class ExtractRuleFindWordWithConfidence : IExtractRule, ISerializable
    {
        public Guid FieldId;
        public Guid SourceFieldId;
        /// <summary>
        /// Minimum confidence a word group needs to be kept, compared inclusively against each word
        /// group's SourceInfo.Confidence.
        /// </summary>
        public int Confidence;
        public bool DeleteDuplicates;
        public Guid TypeId
        {
            // Builds the same constant Guid on each get, so every instance reports the same type
            // identifier.
            get { return new Guid("{5EAC4F79-6A88-4ACD-A34D-73DEBF474A5F}"); }
        }
        public string Label
        {
            get { return ("Find Word with Confidence"); }
        }
        public override string ToString()
        {
            return (Label);
        }
        public string Category { get { return ("Find Rule"); } }

        public bool Enabled
        {
            get;
            set;
        }
        public string Description
        {
            get;
            set;
        }
        public ExtractRules.Match MatchType = ExtractRules.Match.First;
        public bool Overwrite = true;
        public bool ClearIfBlank = true;
        public string Settings(Field[] fields)
        {
            return (Field.IdToLabel(fields, FieldId, "Field not found"));
        }
        public ExtractRuleFindWordWithConfidence()
        {
            Enabled = true;
            Description = string.Empty;
        }

        public ISerializable Deserialize(TextDeserializer reader)
        {
            int version = reader.ReadInt32();

            // Version 0 is the only layout read, and its member order must match Serialize
            // exactly, or values land in the wrong members.
            switch (version)
            {
                case 0:
                    return new ExtractRuleFindWordWithConfidence() { Enabled = reader.ReadBoolean(), Description = reader.ReadString(), FieldId = reader.ReadGuid(), SourceFieldId = reader.ReadGuid(), Confidence = reader.ReadInt32(), MatchType = (ExtractRules.Match)reader.ReadInt32(), Overwrite = reader.ReadBoolean(), ClearIfBlank = reader.ReadBoolean(), DeleteDuplicates = reader.ReadBoolean() };
            }
            // Any other version number ends in a DeserializeException.
            throw new DeserializeException(GetType(), version);
        }
        public void Serialize(TextSerializer writer)
        {
            // The format version is written first so Deserialize can choose the layout before
            // reading anything else.
            writer.Write(0);
            writer.Write(Enabled);
            writer.Write(Description);
            writer.Write(FieldId);
            writer.Write(SourceFieldId);
            writer.Write(Confidence);
            writer.Write((int)MatchType);
            writer.Write(Overwrite);
            writer.Write(ClearIfBlank);
            writer.Write(DeleteDuplicates);
        }
        public bool Setup(AppSettings appSettings, Control parent, string ruleNumber, ServerInfo serverInfo, string[] groupNames, Guid workflowId, string workflowName, string[] passwords, int fitTypes, string pageSize, int jpegQuality, Field[] fields, IExtractRule[] rules, bool extract, int pageIndex)
        {
            using (ExtractRuleFindWordWithConfidenceSetupDialog dialog = new ExtractRuleFindWordWithConfidenceSetupDialog(appSettings, this, ruleNumber, serverInfo, fields))
            {
                // The dialog is handed this instance, and Setup reports true only when it closes
                // with OK.
                return DialogResult.OK == dialog.ShowDialog(parent);
            }
        }
        public void Apply(Log log, DbManager db, ServerInfo serverInfo, LicenseInfo licenseInfo, bool setup, bool extract, SeparatePageInfo separatePageInfo, DocumentDirectories documentDirectories, WfDocument document)
        {
            Block newValue = Apply(document.FieldValues.GetValue(SourceFieldId).Value, Confidence, MatchType);
            // The target is cleared rather than appended to in three cases: source and target are
            // the same field and the filter found something, the fields differ and Overwrite is
            // set, or the filter found nothing and ClearIfBlank is set. For example, with the same
            // field, no match and ClearIfBlank false, the existing value stays and nothing is
            // added.
            bool replaceValue = (((FieldId == SourceFieldId) && (0 < newValue.LineCount))
                || ((FieldId != SourceFieldId) && Overwrite)
                || ((0 == newValue.LineCount) && ClearIfBlank));
            Block block = replaceValue ? new Block() : document.FieldValues.GetValue(FieldId).Value;
            if (DeleteDuplicates)
            {
                foreach (Line newLine0 in newValue.Lines)
                {
                    Line newLine = new Line();
                    // A word group is skipped when it already occurs in the target block or
                    // earlier in the same new line. Lines left empty are not added.
                    foreach (WordGroup wordGroup in newLine0.WordGroups.Where(wordGroup => !block.ContainsWord(wordGroup) && !newLine.ContainsWord(wordGroup)))
                    {
                        newLine.AddWordGroup(wordGroup);
                    }
                    if (0 < newLine.WordGroupCount)
                    {
                        block.AddLine(newLine);
                    }
                }
            }
            else
            {
                block.AddLines(newValue.Lines);
            }
            document.SetFieldValue(FieldId, block.DeepCopy());
        }
        private static Block Apply(Block value, int minimumConfidence, ExtractRules.Match matchType)
        {
            // For any match type other than All, the threshold is raised to the highest confidence
            // at or above the minimum, so only the best-scoring word groups qualify. For example,
            // minimum 60 with confidences 55, 70 and 90 gives a threshold of 90. If nothing
            // reaches the minimum, the threshold stays there and nothing matches.
            if (ExtractRules.Match.All != matchType)
            {
                int maxConfidence = minimumConfidence;
                foreach (var line in value.Lines)
                {
                    foreach (var wordGroup in line.WordGroups)
                    {
                        var confidence = wordGroup.SourceInfo.Confidence;
                        if (minimumConfidence <= confidence && maxConfidence < confidence)
                        {
                            maxConfidence = confidence;
                        }
                    }
                }
                minimumConfidence = maxConfidence;
            }
            Block newValue = new Block();
            foreach (var line in value.Lines)
            {
                Line newLine = new Line();
                foreach (var wordGroup in line.WordGroups)
                {
                    var confidence = wordGroup.SourceInfo.Confidence;
                    if (minimumConfidence <= confidence)
                    {
                        newLine.AddWordGroup(wordGroup);

                        if (ExtractRules.Match.All != matchType)
                        {
                            // Outside All mode, the first qualifying word group in line order is
                            // returned alone as a one-line block, so ties go to the earliest.
                            return new Block(newLine);
                        }
                    }
                }

                if (0 < newLine.WordGroupCount)
                {
                    newValue.AddLine(newLine);
                }
            }
            // In All mode every qualifying word group is kept in its original line, and lines with
            // none are dropped. An empty source gives an empty block.
            return newValue;
        }
    }
}
