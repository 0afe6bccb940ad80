/*
 * Finds words of a chosen text type in the lines of a source field and writes them to a target
 * field. Apply rebuilds the text type from TextTypesSettings and runs Find on every line. The
 * line-level Find calls the word-group Find on each word group, which tries each word start and
 * asks the type for a valid length. MatchType works the same way at all three levels: First stops
 * at the first hit, Last keeps only the latest hit, and any other value keeps every hit. After the
 * search, Overwrite, ClearIfBlank and DeleteDuplicates decide how the hits join the target field's
 * current value.
 */
using RaltaVik;
using RaltaVik.Extensions;
using MiroNor;
using EvlaNia.Text;
using EvlaNia.TextType;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace EvlaNia.Actions.Extract.Find.WordWithType {
    public class ExtractRuleFindWordWithType
        : IExtractRule {
        public System.Guid TypeId {
            get {
                return new Guid("{DF08F7BA-F3AD-4EB1-9E21-4957F54624BD}");
            }
        }
        public string Label {
            get {
                return "Find Word with Type";
            }
        }
        public override string ToString() {
            return Label;
        }
        public string Category {
            get {
                return "Find Rule";
            }
        }
        public bool Enabled { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Summary text for rule lists: the label of the field FieldId names, or "Field not found"
        /// when no field in the array matches.
        /// </summary>
        public string Settings(Field[] fields) {
            return(Field.IdToLabel(fields, this.FieldId, "Field not found"));
        }
        /// <summary>
        /// Stored settings bytes keyed by text type id. Apply deserializes only the entry for
        /// TextTypeId, so entries for other types are kept but not used here.
        /// </summary>
        public IDictionary<System.Guid, byte[]> TextTypesSettings = new Dictionary<System.Guid, byte[]>();
        public System.Guid FieldId;
        public Guid SourceFieldId;
        /// <summary>
        /// Defaults to the TypeId of the mask text type; an instance is created only to read that
        /// id.
        /// </summary>
        public System.Guid TextTypeId = new EvlaNia.TextType.Format.TextTypeMask().TypeId;
        public ExtractRules.Match MatchType;
        /// <summary>
        /// Hits that start with any of these words are dropped. The array is empty by default, and
        /// it stays empty after reading version 0 data, which does not store it.
        /// </summary>
        public string[] RejectWords = new string[0];
        public bool DeleteDuplicates;
        public bool Overwrite = true;
        public bool ClearIfBlank = true;
        public ExtractRuleFindWordWithType() {
            this.Enabled = true;
            this.Description = string.Empty;
        }
        public MiroNor.ISerializable Deserialize(MiroNor.TextDeserializer reader) {
            // Reads the version first, then the fields in exactly the order Serialize writes them.
            // Object initializer assignments run top to bottom, so the line order below is the
            // read order. A new instance is returned and this one is left unchanged.
            int version = reader.ReadInt32();
            switch(version) {
                case 0:
                    //6.1.0.55
                    return (new ExtractRuleFindWordWithType() {
                        Enabled = reader.ReadBoolean(),
                        Description = reader.ReadString(),
                        FieldId = reader.ReadGuid(),
                        SourceFieldId = reader.ReadGuid(),
                        TextTypesSettings = reader.ReadDictionaryGuidArrayBytes(),
                        TextTypeId = reader.ReadGuid(),
                        MatchType = (ExtractRules.Match) reader.ReadInt32(),
                        Overwrite = reader.ReadBoolean(),
                        ClearIfBlank = reader.ReadBoolean(),
                        DeleteDuplicates = reader.ReadBoolean(),
                    });
                // Version 1 adds RejectWords between TextTypeId and MatchType, which is the layout
                // Serialize writes now.
                case 1:
                    //6.2.0.142
                    return (new ExtractRuleFindWordWithType() {
                        Enabled = reader.ReadBoolean(),
                        Description = reader.ReadString(),
                        FieldId = reader.ReadGuid(),
                        SourceFieldId = reader.ReadGuid(),
                        TextTypesSettings = reader.ReadDictionaryGuidArrayBytes(),
                        TextTypeId = reader.ReadGuid(),
                        RejectWords = reader.ReadArrayStrings(),
                        MatchType = (ExtractRules.Match) reader.ReadInt32(),
                        Overwrite = reader.ReadBoolean(),
                        ClearIfBlank = reader.ReadBoolean(),
                        DeleteDuplicates = reader.ReadBoolean(),
                    });
                default:
                    // Any other version number throws instead of reading an unknown layout.
                    throw (new RaltaVik.Exceptions.DeserializeException(GetType(), version));
            }
        }
        public void Serialize(MiroNor.TextSerializer writer) {
            // Always writes version 1. A new field needs a new version, a Write here and a read in
            // the same position in a new Deserialize case.
            Int32 version = 1;
            writer.Write(version);
            //1
            writer.Write(this.Enabled);
            writer.Write(this.Description);
            //6.1.0.55
            writer.Write(this.FieldId);
            writer.Write(this.SourceFieldId);
            writer.Write(this.TextTypesSettings);
            writer.Write(this.TextTypeId);
            //6.2.0.142
            writer.Write(this.RejectWords);
            // MatchType is stored as its integer value and cast back on read, so reordering the
            // enum would change the meaning of stored rules.
            writer.Write((Int32) this.MatchType);
            writer.Write(this.Overwrite);
            writer.Write(this.ClearIfBlank);
            writer.Write(this.DeleteDuplicates);
        }
        public bool Setup(RaltaVik.AppSettings appSettings, System.Windows.Forms.Control parent, string ruleNumber, EvlaNia.MetaServer.ServerInfo serverInfo, string[] groupNames, System.Guid workflowId, string workflowName, string[] passwords, int fitTypes, string pageSize, int jpegQuality, Field[] fields, IExtractRule[] rules, bool extract, int pageIndex) {
            // Returns true only when the dialog closes with OK. The dialog receives this instance
            // and is disposed on return.
            using(ExtractRuleFindWordWithTypeSetupDialog setupDialog = new ExtractRuleFindWordWithTypeSetupDialog(appSettings, this, ruleNumber, serverInfo, fields))
                return (DialogResult.OK == setupDialog.ShowDialog(parent));
        }
        public void Apply(EvlaNia.DebugInfo.Log log, RaltaVik.Database.DbManager db, EvlaNia.MetaServer.ServerInfo serverInfo, EvlaNia.Activation.LicenseInfo licenseInfo, bool setup, bool extract, EvlaNia.Evaluate.SeparatePageInfo separatePageInfo, DocumentDirectories documentDirectories,
            EvlaNia.Document.WfDocument document) {
            EvlaNia.Text.Block originalBlock = document.FieldValues.GetValue(this.SourceFieldId).Value;
            EvlaNia.Text.Block foundBlock = new EvlaNia.Text.Block();
            // Rebuilds the text type from the settings bytes stored under TextTypeId, choosing
            // among the types TextTypes.ForFind supplies.
            ITextType findTextType = (ITextType)MiroNor.TextDeserializer.Deserialize(this.TextTypesSettings, this.TextTypeId, TextType.TextTypes.ForFind());
            for(int i = 0; i < originalBlock.LineCount; i++) {
                EvlaNia.Text.Line foundLine = this.Find(findTextType, originalBlock.Lines[i]);
                // Only lines with at least one hit count. With Last, foundBlock is replaced by a
                // one-line block, so it ends with the last line that had hits, and that line holds
                // only its own last hit.
                if(0 < foundLine.WordGroupCount)
                    if(MatchType == ExtractRules.Match.Last)
                        foundBlock = new Text.Block(foundLine);
                    else {
                        foundBlock.AddLine(foundLine);
                        // First stops after the first line with a hit. Because the finds below
                        // also stop at their first hit, the block then holds a single word group.
                        if(MatchType == ExtractRules.Match.First)
                            break;
                    }
            }
            // Clears the target when source and target are the same field and something was found,
            // or when the fields differ and Overwrite is set. Otherwise it clears only when
            // nothing was found and ClearIfBlank is set. Example: different fields, Overwrite
            // false and no hits with ClearIfBlank true gives an empty block; one hit instead is
            // appended to the old value.
            bool clearAnyway = (this.FieldId == this.SourceFieldId) && 0 < foundBlock.LineCount || this.FieldId != this.SourceFieldId && this.Overwrite ? true : 0 == foundBlock.LineCount ? ClearIfBlank : false;
            // When not cleared, hits are appended to the target field's current block.
            EvlaNia.Text.Block newBlock = clearAnyway ? new Text.Block() : document.FieldValues.GetValue(this.FieldId).Value;
            if(!DeleteDuplicates)
                newBlock.AddLines(foundBlock.Lines);
            else
                foreach(Text.Line foundLine in foundBlock.Lines) {
                    EvlaNia.Text.Line newLine = new Text.Line();
                    // A word group is kept only if neither the target block nor the line being
                    // built already contains it. This drops repeats within one line and against
                    // lines already added; a line left with no word groups is skipped.
                    foreach(EvlaNia.Text.WordGroup foundWordGroup in foundLine.WordGroups.Where(wordGroup => !newBlock.ContainsWord(wordGroup) && !newLine.ContainsWord(wordGroup)))
                        newLine.AddWordGroup(foundWordGroup);
                    if(0 < newLine.WordGroupCount)
                        newBlock.AddLine(newLine);
                }
            // The target field receives a deep copy of the result.
            document.SetFieldValue(this.FieldId, newBlock.DeepCopy());
        }
        /// <summary>
        /// Collects hits across the word groups of one line under the same MatchType rule. With
        /// Last, each hit replaces the whole line, so the result is the last hit of the last word
        /// group that had any.
        /// </summary>
        public EvlaNia.Text.Line Find(ITextType textType, Text.Line line) {
            EvlaNia.Text.Line result = new Text.Line();
            for(int i = 0; i < line.WordGroupCount; i++) {
                EvlaNia.Text.WordGroup wordGroup = line.WordGroups[i];
                foreach(EvlaNia.Text.WordGroup foundWordGroup in this.Find(textType, wordGroup))
                    if(MatchType == ExtractRules.Match.Last)
                        result = new Text.Line(foundWordGroup);
                    else {
                        result.AddWordGroup(foundWordGroup);
                        // Returns at once with First; the word-group Find already returns at most
                        // one hit in that mode.
                        if(MatchType == ExtractRules.Match.First)
                            return (result);
                    }
            }
            return (result);
        }
        public EvlaNia.Text.WordGroup[] Find(ITextType textType, Text.WordGroup wordGroup) {
            System.Collections.Generic.List<Text.WordGroup> result = new System.Collections.Generic.List<Text.WordGroup>();
            // Works on the word group's text, joined with an empty separator and trimmed; the
            // start positions index into this trimmed string.
            string text = wordGroup.Text("").Trim();
            // Each position the utility yields is tried as a word start. Positions at or past the
            // end, or on a space, are skipped.
            foreach(int i in RaltaVik.Utilities.WordSeparators(text)) {
                if(i < text.Length && ' ' != text[i]) {
                    // ValidLength receives the rest of the text from position i and returns how
                    // many leading characters form a value of the type; 0 means no match. Example:
                    // a length of 5 at position 3 takes characters 3 to 7.
                    int validLength = textType.ValidLength(text.Substring(i));
                    if(0 < validLength) {
                        string foundText = text.Substring(i, validLength);
                        if(!this.IsRejectWord(foundText)) {
                            // Each hit is a deep copy of the source word group whose text is then
                            // set to the found text.
                            Text.WordGroup foundWordGroup = wordGroup.DeepCopy();
                            foundWordGroup.SetText(foundText);
                            result.Add(foundWordGroup);
                            if(MatchType == ExtractRules.Match.First)
                                return (result.ToArray());
                        }
                    }
                }
            }
            return (result.ToArray());
        }
        /// <summary>
        /// Prefix test: a value is rejected when it starts with any reject word, compared in the
        /// current culture while ignoring case and diacritics. Example: the reject word "inv"
        /// rejects "INV-204" and "invoice", but not "in", which is shorter than the reject word.
        /// </summary>
        private bool IsRejectWord(string value) {
            foreach(string rejectWord in this.RejectWords) {
                if(value.Length >= rejectWord.Length && string.Compare(value.Substring(0, rejectWord.Length), rejectWord, System.Globalization.CultureInfo.CurrentCulture, System.Globalization.CompareOptions.IgnoreCase | System.Globalization.CompareOptions.IgnoreNonSpace) == 0)
                    return true;
            }
            return false;
        }
    }
}
