/*
 * Rewrites the text of one document field, chosen by FieldId, by merging tab-separated columns
 * around digits, filtering characters and stripping whitespace. Apply reads the field's Block and
 * runs the line-level steps in a fixed order: join lines, flatten tabs, then merge columns. It
 * then passes each line through Replace, optionally drops blank lines, and stores the new Block
 * back on the document. Replace works per word group and applies the keep-character filter before
 * any space removal, while RemoveSpaces holds the digit-adjacent whitespace regexes. The boolean
 * fields are the settings; Serialize writes them as version 2 and Deserialize also accepts
 * versions 0 and 1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MiroNor;

using EvlaNia.Activation;
using EvlaNia.DebugInfo;
using EvlaNia.Document;
using EvlaNia.Evaluate;
using EvlaNia.MetaServer;
using EvlaNia.Text;
using RaltaVik;
using RaltaVik.Database;
using RaltaVik.Exceptions;
using RaltaVik.Extensions;

namespace EvlaNia.Actions.Extract.Edit.Remove
{
    // 11/3/2016.  Add RemoveBlankLines. 
    public class ExtractRuleEditRemove : IExtractRule, ISerializable
    {
        /// <summary>
        /// Id of the field whose value Apply reads and replaces; Settings also uses it to show that
        /// field's label.
        /// </summary>
        public Guid   FieldId              ;
        /// <summary>
        /// When set, Replace keeps only the characters listed in KeepChar, and does so before any
        /// space removal.
        /// </summary>
        public bool   KeepCharacters       ;
        /// <summary>
        /// When set, Apply folds every line of the value into one Line before any other step.
        /// </summary>
        public bool   RemoveLineSeparators ;
        public bool   RemoveAllTabs        ;
        /// <summary>
        /// The three column-merge flags do not combine: Before wins over After, and After over
        /// Between, because Apply tests them in an if/else chain.
        /// </summary>
        public bool   RemoveTabsBefore     ;
        public bool   RemoveTabsBetween    ;
        public bool   RemoveTabsAfter      ;
        /// <summary>
        /// Removes only the space character, not tabs or other whitespace, and it replaces the
        /// Before/Between/After space handling rather than adding to it.
        /// </summary>
        public bool   RemoveAllSpaces      ;
        /// <summary>
        /// The three Spaces flags below are passed to RemoveSpaces and act only on whitespace next
        /// to a digit inside one word group.
        /// </summary>
        public bool   RemoveSpacesBefore   ;
        public bool   RemoveSpacesBetween  ;
        public bool   RemoveSpacesAfter    ;
        /// <summary>
        /// The begin/end line trims act on the first and last kept word group of a line. Since the
        /// other path already trims each group, they chiefly change text after RemoveAllSpaces,
        /// which neither trims nor removes tabs.
        /// </summary>
        public bool   RemoveSpacesBeginLine;
        public bool   RemoveSpacesEndLine  ;

        public Guid TypeId
        {
            // Fixed identifier of this rule type; a new Guid is built on each get, but always with
            // the same value.
            get{ return new Guid("{487C0B3B-5D83-4C3D-A6F0-5CCFB0F6DE2F}"); }
        }
        public string Label
        {
            get{ return "Remove"; }
        }
        public override string ToString()
        {
            return Label;
        }

        public string Category
        {
            get { return "Extract Rule"; }
        }

        public bool Enabled             { get; set; }
        public string Description       { get; set; }
        /// <summary>
        /// Summary text for the rule: the label of the target field, as looked up by
        /// Field.IdToLabel.
        /// </summary>
        public string Settings(Field[] fields)
        {
            return Field.IdToLabel(fields, FieldId, "Field not found");
        }

        // 11/2/2016.  Digits is a good default.  I cannot find an option that will allow decimals. 
        public string KeepChar = "0123456789";
        // 9/8/2017.  Make default value same as Setup. 
        public bool RemoveBlankLines = true;

        /// <summary>
        /// KeepChar and RemoveBlankLines take their field initializer defaults, which older saved
        /// versions rely on for the settings they never stored.
        /// </summary>
        public ExtractRuleEditRemove()
        {
            Enabled   = true;
            Description = String.Empty;
        }

        /// <summary>
        /// Returns a new rule rather than filling this one. The object initializer runs its
        /// assignments in written order, so each case must list its reads exactly in the order that
        /// version was written, and flags a version lacks keep their defaults.
        /// </summary>
        public ISerializable Deserialize(TextDeserializer reader)
        {
            int version = reader.ReadInt32();
            switch (version)
            {
                // Version 0 stored only the three Spaces flags; RemoveBlankLines is forced on
                // without a read, and KeepChar stays at its digit default.
                case 0:
                    return new ExtractRuleEditRemove()
                    {
                        Enabled             = reader.ReadBoolean(),
                        Description         = reader.ReadString(),
                        FieldId             = reader.ReadGuid(),
                        RemoveBlankLines    = true,
                        RemoveSpacesBefore  = reader.ReadBoolean(),
                        RemoveSpacesBetween = reader.ReadBoolean(),
                        RemoveSpacesAfter   = reader.ReadBoolean()
                    };
                // Version 1 lacks only the begin/end line trims, which load as false.
                case 1:
                    return new ExtractRuleEditRemove()
                    {
                        Enabled              = reader.ReadBoolean(),
                        Description          = reader.ReadString(),
                        FieldId              = reader.ReadGuid(),
                        KeepCharacters       = reader.ReadBoolean(),
                        KeepChar             = reader.ReadString(),
                        RemoveBlankLines     = reader.ReadBoolean(),
                        RemoveLineSeparators = reader.ReadBoolean(),
                        RemoveAllTabs        = reader.ReadBoolean(),
                        RemoveTabsBefore     = reader.ReadBoolean(),
                        RemoveTabsBetween    = reader.ReadBoolean(),
                        RemoveTabsAfter      = reader.ReadBoolean(),
                        RemoveAllSpaces      = reader.ReadBoolean(),
                        RemoveSpacesBefore   = reader.ReadBoolean(),
                        RemoveSpacesBetween  = reader.ReadBoolean(),
                        RemoveSpacesAfter    = reader.ReadBoolean()
                    };
                // Version 2 matches Serialize field for field.
                case 2:
                    return new ExtractRuleEditRemove()
                    {
                        Enabled               = reader.ReadBoolean(),
                        Description           = reader.ReadString(),
                        FieldId               = reader.ReadGuid(),
                        KeepCharacters        = reader.ReadBoolean(),
                        KeepChar              = reader.ReadString(),
                        RemoveBlankLines      = reader.ReadBoolean(),
                        RemoveLineSeparators  = reader.ReadBoolean(),
                        RemoveAllTabs         = reader.ReadBoolean(),
                        RemoveTabsBefore      = reader.ReadBoolean(),
                        RemoveTabsBetween     = reader.ReadBoolean(),
                        RemoveTabsAfter       = reader.ReadBoolean(),
                        RemoveAllSpaces       = reader.ReadBoolean(),
                        RemoveSpacesBefore    = reader.ReadBoolean(),
                        RemoveSpacesBetween   = reader.ReadBoolean(),
                        RemoveSpacesAfter     = reader.ReadBoolean(),
                        RemoveSpacesBeginLine = reader.ReadBoolean(),
                        RemoveSpacesEndLine   = reader.ReadBoolean()
                    };
                default:
                    // Any other version number cannot be read and is reported through
                    // DeserializeException.
                    throw new DeserializeException(GetType(), version);
            }
        }

        public void Serialize(TextSerializer writer)
        {
            // Writes version 2. A new field has to be appended, with a new version number and a
            // matching case in Deserialize.
            writer.Write(2);
            writer.Write(Enabled);
            writer.Write(Description);
            writer.Write(FieldId);
            writer.Write(KeepCharacters);
            writer.Write(KeepChar);
            writer.Write(RemoveBlankLines);
            writer.Write(RemoveLineSeparators);
            writer.Write(RemoveAllTabs);
            writer.Write(RemoveTabsBefore);
            writer.Write(RemoveTabsBetween);
            writer.Write(RemoveTabsAfter);
            writer.Write(RemoveAllSpaces);
            writer.Write(RemoveSpacesBefore);
            writer.Write(RemoveSpacesBetween);
            writer.Write(RemoveSpacesAfter);
            writer.Write(RemoveSpacesBeginLine);
            writer.Write(RemoveSpacesEndLine);
        }

        /// <summary>
        /// Shows the setup dialog for this rule and returns true only when the user closes it with
        /// OK; most parameters are not passed on.
        /// </summary>
        public bool Setup(AppSettings appSettings, Control parent, string ruleNumber, ServerInfo serverInfo, string[] groupNames, Guid workflowId, string workflowName, string[] passwords, int fitTypes, string pageSize, int jpegQuality, Field[] fields, IExtractRule[] rules, bool extract, int pageIndex)
        {
            using (ExtractRuleEditRemoveSetupDialog dialog = new ExtractRuleEditRemoveSetupDialog(appSettings, this, ruleNumber, serverInfo, fields))
            {
                return DialogResult.OK == dialog.ShowDialog(parent);
            }
        }

        public void Apply(Log log, DbManager db, ServerInfo serverInfo, LicenseInfo licenseInfo, bool setup, bool extract, SeparatePageInfo separatePageInfo, DocumentDirectories documentDirectories, WfDocument document)
        {
            // Each line-level step below reassigns fv.Value, so each one sees the output of the
            // one before it.
            FieldValue fv = document.FieldValues.GetValue(FieldId);
            // 11/3/2016.  Don't corrupt the original, construct a copy. 
            if (RemoveLineSeparators)
            {
                Line line = new Line();
                foreach (Line original in fv.Value.Lines)
                {
                    // Appends each original line to the one accumulating Line, so the resulting
                    // Block holds a single line.
                    line.AddLine(original);
                }
                fv.Value = new Block(line);
            }
            if (RemoveAllTabs)
            {
                List<Line> lines = new List<Line>();
                foreach (Line original in fv.Value.Lines)
                {
                    // Rebuilds each line as a new Line from one string of its text plus the
                    // original source info, so the column merges below see the rebuilt lines.
                    lines.Add(new Line(original.Text("", " ", true), original.SourceInfo()));
                }
                fv.Value = new Block(lines);
            }
            if (RemoveTabsBefore || RemoveTabsBetween || RemoveTabsAfter)
            {
                // Merges word groups of each line whose text borders digits, using AppendText and
                // RemoveAt on the line's own word group list.
                for (int i = 0; i < fv.Value.LineCount; i++)
                {
                    Line original = fv.Value.Lines[i];
                    // Walks groups from last to first so removing index j or j+1 never shifts a
                    // group still to be visited, and a merged group is re-examined at the next
                    // index.
                    for (int j = original.WordGroupCount - 1; j >= 0; j--)
                    {
                        string sThis = original.WordGroups[j].Text("");
                        if (!String.IsNullOrEmpty(sThis))
                        {
                            // <Case Variable="RemoveTabsBefore" Value="True">
                            if (RemoveTabsBefore)
                            {
                                // 6/5/2021.  X is always add to previous column
                                if (j > 0 && !String.IsNullOrEmpty(sThis) && Char.IsDigit(sThis[0]))
                                {
                                    // Example: groups Total, 12, 34. At j=2, 34 starts with a
                                    // digit and joins 12 as '12 34'; at j=1 that text also starts
                                    // with a digit and joins Total, giving one group 'Total 12
                                    // 34'.
                                    original.WordGroups[j - 1].AppendText(" " +               original.WordGroups[j].Text(""));                       
                                    original.WordGroups.RemoveAt(j);
                                }
                            }
                            // <Case Variable="RemoveTabsAfter" Value="True">
                            else if (RemoveTabsAfter)
                            {
                                // 6/5/2021.  X is always add to next column
                                if (j < original.WordGroupCount - 1 && !String.IsNullOrEmpty(sThis) && Char.IsDigit(sThis[sThis.Length - 1]))
                                {
                                    // Example: groups 12, 34, x. j=2 is the last group and is
                                    // skipped; at j=1, 34 ends with a digit and takes x as '34 x';
                                    // at j=0, 12 takes that, giving '12 34 x'.
                                    original.WordGroups[j].AppendText(" " +               original.WordGroups[j + 1].Text(""));                       
                                    original.WordGroups.RemoveAt(j + 1);
                                }
                            }
                            // <Case Variable="RemoveTabsBetween" Value="True">
                            else if (RemoveTabsBetween && j > 0 && !String.IsNullOrEmpty(sThis) && Char.IsDigit(sThis[0]))
                            {
                                // 10/8/2024.  We only want to merge if both columns are numeric. 
                                string sPrevious = original.WordGroups[j - 1].Text("");
                                // Example: groups Total, 12, 34. At j=2, 12 ends with a digit,
                                // giving '12 34'; at j=1, Total ends with t, so the line stays
                                // Total, '12 34'.
                                if (!String.IsNullOrEmpty(sPrevious) && Char.IsDigit(sPrevious[sPrevious.Length - 1]))
                                {
                                    original.WordGroups[j - 1].AppendText(" " +               original.WordGroups[j].Text(""));                       
                                    original.WordGroups.RemoveAt(j);
                                }
                            }
                        }
                    }
                }
            }
            // Lines that Replace leaves with no word groups are still added here; only the
            // blank-line filter removes them.
            Block fieldValues = new Block();
            foreach (Line line in fv.Value.Lines)
            {
                Line newLine = Replace(line);
                fieldValues.AddLine(newLine);
            }
            if (RemoveBlankLines)
            {
                // Keeps only lines whose Text(true) is non-empty.
                fieldValues = new Block(fieldValues.Lines.Where(line => !string.IsNullOrEmpty(line.Text(true))));
            }
            document.SetFieldValue(FieldId, fieldValues);
        }

        // 11/3/2016.  The line is constructed here and we should not corrupt the original. 
        private Line Replace(Line line)
        {
            // Each word group's text is rewritten with SetText in turn: keep filter, then space
            // removal, then groups left empty or whitespace-only are dropped.
            Line new_line = new Line();
            foreach (WordGroup wordGroup in line.WordGroups)
            {
                if (KeepCharacters)
                {
                    // Example: with KeepChar 0123456789, 'A1 2.5' becomes '125'. An empty KeepChar
                    // removes every character, so every group is then dropped.
                    wordGroup.SetText(Keep(wordGroup.Text(""), KeepChar));
                }
                // 11/2/2016.  Remove spaces after cleaning text because Keep should be supported. 
                if (RemoveAllSpaces)
                {
                    // Only the ' ' character goes here; tabs and other whitespace survive and the
                    // group is not trimmed.
                    wordGroup.SetText(wordGroup.Text("").Replace(" ", ""));
                }
                else
                {
                    // 11/2/2016.  A large gap between text produces two word groups. 
                    // Let's just get this to work inside a word group. 
                    wordGroup.SetText(RemoveSpaces(wordGroup.Text("").Trim(), RemoveSpacesBefore, RemoveSpacesBetween, RemoveSpacesAfter));
                }
                // 11/10/2016.  When testing Not a Digit, we must have the Trim here. 
                // 11/10/2016.  Checked for Empty, but should really be WhiteSpace. 
                if (!String.IsNullOrEmpty(wordGroup.Text("").Trim()))
                {
                    // Only groups with visible text are added to the new line, in their original
                    // order.
                    new_line.AddWordGroup(wordGroup);
                }
            }
            // Guards the index lookups below, since a line whose groups were all dropped has
            // nothing to trim.
            if (0 < new_line.WordGroupCount)
            {
                if (RemoveSpacesBeginLine)
                {
                    WordGroup wordGroup = new_line.WordGroups[0];
                    wordGroup.SetText(wordGroup.Text("").TrimStart());
                }
                if (RemoveSpacesEndLine)
                {
                    WordGroup wordGroup = new_line.WordGroups[new_line.WordGroupCount - 1];
                    wordGroup.SetText(wordGroup.Text("").TrimEnd());
                }
            }
            return new_line;
        }

        private static string Keep(string value, string keepChar)
        {
            // Keeps, in order, each character of value that occurs anywhere in keepChar.
            return new string(value.Where(ch => -1 != keepChar.IndexOf(ch)).ToArray());
        }

        /// <summary>
        /// Removes one whitespace character next to a digit, in the order Before, Between, After.
        /// Here \s and \d match Unicode whitespace and decimal digits, and a run of several
        /// whitespace characters loses only the one touching the digit.
        /// </summary>
        public static string RemoveSpaces(string value, bool removeSpacesBefore, bool removeSpacesBetween, bool removeSpacesAfter)
        {
            if (removeSpacesBefore)
            {
                // Example: 'No 12' becomes 'No12', and 'a 1 2' becomes 'a12'.
                value = System.Text.RegularExpressions.Regex.Replace(value, @"\s(\d)", "$1");
            }
            if (removeSpacesBetween)
            {
                // Matches do not overlap, so a digit used as the right side of one match cannot
                // start the next: '1 2 3' becomes '12 3' on the first pass and '123' on the
                // second.
                value = System.Text.RegularExpressions.Regex.Replace(value, @"(\d)\s(\d)", "$1$2");
                value = System.Text.RegularExpressions.Regex.Replace(value, @"(\d)\s(\d)", "$1$2");
            }
            if (removeSpacesAfter)
            {
                // Example: '12 kg' becomes '12kg'.
                value = System.Text.RegularExpressions.Regex.Replace(value, @"(\d)\s", "$1");
            }
            return value;
        }
    }
}
