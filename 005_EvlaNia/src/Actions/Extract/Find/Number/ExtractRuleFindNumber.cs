/*
 * Finds numbers in the text of one document field and writes the word groups holding them to
 * another field. Apply walks the source block line by line, Find(Line) walks each line's word
 * groups, and Find(WordGroup) runs the patterns built by RegExes over a group's text. Each hit is
 * parsed by Decimal, checked against the optional range and kept according to MatchType. For the
 * Highest, Lowest and HighestOrLowest modes the best value so far is passed by reference through
 * all three levels, so a line only yields a word group when that group beats every earlier one.
 * Serialize and Deserialize store the settings in one fixed order under version 0.
 */
using RaltaVik.Exceptions;
using RaltaVik.Extensions;
using MiroNor;
using MetaServer = EvlaNia.MetaServer;
using EvlaNia.Text;
using System;
using System.Windows.Forms;
using System.Collections.Generic;

namespace EvlaNia.Actions.Extract.Find.Number
{
    public class ExtractRuleFindNumber : IExtractRule, MiroNor.ISerializable
    {
        /// <summary>
        /// A fixed identifier, the same for every instance of this rule.
        /// </summary>
        public Guid TypeId
        {
            get { return new Guid("{57F9E427-8A29-42B9-8458-84E4D015E896}"); }
        }

        public string Label
        {
            get { return "Find Number"; }
        }

        public override string ToString()
        {
            return Label;
        }

        public string Category
        {
            get { return "Find Rule"; }
        }

        public bool Enabled { get; set; }

        public string Description { get; set; }

        /// <summary>
        /// Summarises the rule by the label of the target field, with "Field not found" given as
        /// the fallback text when FieldId is not among the fields.
        /// </summary>
        public string Settings(Field[] fields)
        {
            return Field.IdToLabel(fields, FieldId, "Field not found");
        }

        /// <summary>
        /// Field that Apply overwrites with the found lines.
        /// </summary>
        public Guid FieldId;

        /// <summary>
        /// Field whose block Apply searches.
        /// </summary>
        public Guid SourceFieldId;

        /// <summary>
        /// When true, each pattern is wrapped in \s, so a number must stand between whitespace.
        /// Find pads the text with spaces so that this also holds at the text's ends.
        /// </summary>
        public bool WholeWord = true;

        /// <summary>
        /// Three separator slots. Empty slots give no pattern, and RegExes removes the
        /// duplicates.
        /// </summary>
        public string[] DecimalSeparator = new string[] { System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator, string.Empty, string.Empty };

        /// <summary>
        /// Decimal digits required after the separator. With MaximumDecimals it picks the decimals
        /// part in RegExes: for a '.' separator, 2 and 2 give \.\d{2,2}, while 0 and 0 add no
        /// fraction part at all.
        /// </summary>
        public int MinimumDecimals;

        /// <summary>
        /// Zero or less means no upper bound when MinimumDecimals is positive. When MinimumDecimals
        /// is zero, a positive value makes the fraction optional, e.g. 0 and 3 give (\.\d{0,3})?.
        /// </summary>
        public int MaximumDecimals;

        /// <summary>
        /// When true, numbers outside MinimumValue and MaximumValue are dropped before MatchType is
        /// applied, so Highest picks the highest value among those that pass.
        /// </summary>
        public bool Range;

        public decimal MinimumValue;

        public decimal MaximumValue;

        /// <summary>
        /// All keeps every match, First stops at the first one and Last keeps the final one.
        /// Highest and Lowest keep the extreme value, and HighestOrLowest keeps the largest
        /// absolute value, preferring the positive one on a tie.
        /// </summary>
        public enum Match
        {
            All,
            Highest,
            Lowest,
            First,
            Last,
            HighestOrLowest
        }

        public Match MatchType;
        
        /// <summary>
        /// Starts enabled with an empty description; the other settings keep their field defaults.
        /// </summary>
        public ExtractRuleFindNumber()
        {
            Enabled = true;
            Description = string.Empty;
        }
        
        #region ISerialization Members
        
        /// <summary>
        /// Reads the fields in exactly the order Serialize writes them and returns a new instance;
        /// any version other than 0 throws.
        /// </summary>
        public MiroNor.ISerializable Deserialize(MiroNor.TextDeserializer reader)
        {
            int version = reader.ReadInt32();

            if (0 != version)
                throw new DeserializeException(GetType(), version);

            return new ExtractRuleFindNumber {
                Enabled = reader.ReadBoolean(),
                Description = reader.ReadString(),
                FieldId = reader.ReadGuid(),
                SourceFieldId = reader.ReadGuid(),
                WholeWord = reader.ReadBoolean(),
                DecimalSeparator = reader.ReadArrayStrings(),
                MinimumDecimals = reader.ReadInt32(),
                MaximumDecimals = reader.ReadInt32(),
                Range = reader.ReadBoolean(),
                MinimumValue = reader.ReadDecimal(),
                MaximumValue = reader.ReadDecimal(),
                MatchType = (Match)reader.ReadInt32(),
            };
        }
        
        /// <summary>
        /// Writes version 0 first, then every setting. A change to this order must be made in
        /// Deserialize too, or the values read back land in the wrong fields.
        /// </summary>
        public void Serialize(MiroNor.TextSerializer writer)
        {
            writer.Write(0);
            writer.Write(Enabled);
            writer.Write(Description);
            writer.Write(FieldId);
            writer.Write(SourceFieldId);
            writer.Write(WholeWord);
            writer.Write(DecimalSeparator);
            writer.Write(MinimumDecimals);
            writer.Write(MaximumDecimals);
            writer.Write(Range);
            writer.Write(MinimumValue);
            writer.Write(MaximumValue);
            writer.Write((int)MatchType);
        }
        
        #endregion

        #region IExtractRule Members

        /// <summary>
        /// Shows the setup dialog modally over parent and returns true only when it closes with OK.
        /// </summary>
        public bool Setup(RaltaVik.AppSettings appSettings, Control parent, string ruleNumber, EvlaNia.MetaServer.ServerInfo serverInfo, string[] groupNames, Guid workflowId, string workflowName, string[] passwords, int fitTypes, string pageSize, int jpegQuality, Field[] fields, IExtractRule[] rules, bool extract, int pageIndex)
        {
            using (ExtractRuleFindNumberSetupDialog setupDialog = new ExtractRuleFindNumberSetupDialog(appSettings, this, ruleNumber, serverInfo, fields))
                return DialogResult.OK == setupDialog.ShowDialog(parent);
        }

        /// <summary>
        /// Only lines in which Find returned word groups are kept. All collects every such line,
        /// and First stops after the first one. The other modes replace the block with the latest
        /// such line, which for the extreme-value modes holds the new best, because value is shared
        /// across all lines.
        /// </summary>
        public void Apply(DebugInfo.Log log, RaltaVik.Database.DbManager db, EvlaNia.MetaServer.ServerInfo serverInfo, Activation.LicenseInfo licenseInfo, bool setup, bool extract, Evaluate.SeparatePageInfo separatePageInfo, DocumentDirectories documentDirectories, Document.WfDocument document)
        {
            // Get lines and words that match the regexes
            Block source = document.FieldValues.GetValue(SourceFieldId).Value;
            Block found = new Block();

            string[] regexes = RegExes();
            decimal? value, valueParam;

            // Both start empty, so the first number that passes the range check always becomes the
            // first best value.
            value = valueParam = null;

            for (int i = 0; i < source.LineCount; i++)
            {
                var line = Find(regexes, source.Lines[i], ref value, ref valueParam);

                if (0 < line.WordGroupCount)
                {
                    switch (MatchType)
                    {
                        case Match.All:
                        case Match.First:
                            found.AddLine(line);
                            break;

                        case Match.Highest:
                        case Match.Lowest:
                        case Match.Last:
                        case Match.HighestOrLowest:
                            found = new Block(line);
                            break;
                    }

                    if (Match.First == MatchType)
                        break;
                }
            }
            
            // Set the text to the found lines and words
            document.SetFieldValue(FieldId, found.DeepCopy());
        }

        /// <summary>
        /// Builds two patterns per separator: a plain digit run, and a grouped form like 1,234,567
        /// whose group mark is any of '.', ',' and ''' other than the separator. With '.' and
        /// WholeWord, the grouped form is .\s[-+]?(\d{1,3}([\,\']\d{3})*), then the decimals part
        /// and \s; the leading '.' is the prefix that Find strips.
        /// </summary>
        private string[] RegExes()
        {
            string wordSeparator = WholeWord ? @"\s" : string.Empty;
            List<string> values = new List<string>();

            foreach (var decimalS in DecimalSeparator)
            {
                // An empty slot is an unused box of the setup dialog and gives no regex.
                if (0 == decimalS.Length)
                    continue;
                // Each regex starts with one character that Find strips off and uses as the
                // decimal separator.
                string decimals = string.Format(0 < MinimumDecimals ? (0 < MaximumDecimals ? @"\{0}\d{{{1},{2}}}" : @"\{0}\d{{{1},}}") : (0 < MaximumDecimals ? @"(\{0}\d{{{1},{2}}})?" : ""), decimalS, MinimumDecimals, MaximumDecimals);
                var other = new List<string>(new string[] { ".", ",", "'" });
                other.Remove(decimalS);

                foreach (var format in new string[] { @"[-+]?\d+", string.Format(@"[-+]?(\d{{1,3}}([\{0}]\d{{3}})*)", string.Join(@"\", other.ToArray())) } )
                {
                    var value = decimalS + wordSeparator + format + decimals + wordSeparator;

                    // Repeated separator entries give the same pattern, so each pattern is kept
                    // only once.
                    if (!values.Contains(value))
                        values.Add(value);
                }
            }

            return values.ToArray();
        }
 
        /// <summary>
        /// Collects the word groups found in one line. All keeps them in order and First returns at
        /// the first one. The other modes keep only the last group returned, which for Last is the
        /// line's final match.
        /// </summary>
        public Line Find(string[] regexes, Line line, ref decimal? selectedValue, ref decimal? selectedValueParam)
        {
            Line result = new Line();

            for (int i = 0; i < line.WordGroupCount; i++)
            {
                WordGroup wordGroup = line.WordGroups[i];

                foreach (var wg in Find(regexes, wordGroup, ref selectedValue, ref selectedValueParam))
                {
                    switch (MatchType)
                    {
                        case Match.All:
                            result.AddWordGroup(wg);
                            break;

                        case Match.First:
                            result.AddWordGroup(wg);
                            return result;

                        case Match.Highest:
                        case Match.Lowest:
                        case Match.Last:
                        case Match.HighestOrLowest:
                            result = new Line(wg);
                            break;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Scans one word group's text again and again, each time taking the leftmost match across
        /// all patterns, or the longest one on a tie. With WholeWord off and no decimals set, "
        /// 1,234 " is therefore read as 1234 rather than 1.
        /// </summary>
        public WordGroup[] Find(string[] regexes, WordGroup wordGroup, ref decimal? selectedValue, ref decimal? selectedValueParam)
        {
            var result = new List<WordGroup>();
            var text = wordGroup.Text("").Trim();
            // The padding lets the \s at each end of a WholeWord pattern match a number at the
            // very start or end of the text.
            var temp = @" " + text + @" ";

            while (true)
            {
                // Find matches inside temp text using regexes, and save them as words
                System.Text.RegularExpressions.Match match = null;
                string other = string.Empty;

                foreach (var format in regexes)
                {
                    var m = System.Text.RegularExpressions.Regex.Match(temp, format.Substring(1));
                    
                    if (m.Success)
                    {
                        if (null == match || match.Index > m.Index || (match.Index == m.Index && match.Value.Length < m.Value.Length))
                        {
                            match = m;
                            // The first character of the winning pattern is taken as its decimal
                            // separator. A match without it is parsed as a whole number.
                            other = format.Substring(0, 1);
                        }
                    }
                }

                if (null == match)
                    break;

                string remainder = temp.Substring(match.Index);
                // other holds the separator of the winning pattern, so Decimal splits the match at
                // that character.
                decimal value = Decimal(match.Value, other);
                string numberText = match.Value.Trim();

                if (!Range || value.IsWithin(MinimumValue, MaximumValue))
                {
                    var wg = wordGroup.DeepCopy();

                    wg.SetText(numberText);

                    switch (MatchType)
                    {
                        case Match.All:
                        case Match.Last:
                            result.Add(wg);
                            break;

                        case Match.First:
                            result.Add(wg);
                            return result.ToArray();

                        case Match.Highest:
                            // selectedValue is shared with the caller, so a match is kept only
                            // when it beats every earlier one in all lines. An equal value does
                            // not replace it, so the first occurrence stays.
                            if (!selectedValue.HasValue || selectedValue < value)
                            {
                                result = new List<WordGroup>(new WordGroup[] { wg });

                                selectedValue = value;
                            }
                            break;

                        case Match.Lowest:
                            if (!selectedValue.HasValue || selectedValue > value)
                            {
                                result = new List<WordGroup>(new WordGroup[] { wg });

                                selectedValue = value;
                            }
                            break;

                        case Match.HighestOrLowest:
                            // Example: a 5 replaces a kept -5, since both have absolute value 5
                            // and the kept one is negative. A later -5 does not replace a kept 5.
                            if (!selectedValue.HasValue || Math.Abs(selectedValue.Value) < Math.Abs(value) || (Math.Abs(selectedValue.Value) == value && selectedValue < 0))
                            {
                                result = new List<WordGroup>(new WordGroup[] { wg });

                                selectedValue = value;
                            }
                            break;
                    }
                }

                // Moves past the match, and an out-of-range match is skipped the same way. With
                // WholeWord the trailing whitespace is kept as the leading \s of the next number,
                // e.g. " 12 34 " continues as " 34 ".
                temp = remainder.Substring(match.Value.Length - (WholeWord ? 1 : 0));
            }

            return result.ToArray();
        }

        /// <summary>
        /// Splits the matched text at the first separator and drops everything but digits and '-'
        /// from each side. For example, " 1.234,56 " with ',' becomes 1234.56. Without the
        /// separator the whole text is read as an integer, and a '+' sign is simply dropped.
        /// </summary>
        private static decimal Decimal(string value, string separator)
        {
            int index = value.IndexOf(separator);

            if (-1 == index)
            {
                value = System.Text.RegularExpressions.Regex.Replace(value, @"[^-0-9]", "");
            }
            else
            {
                // The invariant separator is joined in because the result is parsed with the
                // invariant culture below, whatever the machine's culture is.
                value = System.Text.RegularExpressions.Regex.Replace(value.Substring(0, index), @"[^-0-9]", "")
                    + System.Globalization.CultureInfo.InvariantCulture.NumberFormat.NumberDecimalSeparator
                    + System.Text.RegularExpressions.Regex.Replace(value.Substring(index + 1), @"[^-0-9]", "");
            }

            return Convert.ToDecimal(value, System.Globalization.CultureInfo.InvariantCulture);
        }

        #endregion IExtractRule Members
    }
}
