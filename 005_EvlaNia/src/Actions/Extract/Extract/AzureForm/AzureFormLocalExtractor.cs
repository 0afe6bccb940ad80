/*
 * Splits the selected pages of a PDF between local text-layer extraction and Azure, runs the local
 * part, and merges local and Azure text per page into document fields. ExtractText must run first,
 * because it classifies the pages, runs the local extractor and records which mapped fields
 * receive the local text. TryGetValue, MakeComboBlock and MergeAzureText all depend on that state.
 * When pages remain for Azure, GetPageIndexesAzure lists them, and SetFieldValues or
 * MergeAzureText combine those results with the local text, matching lines to pages by each line's
 * zero-based source page index.
 */
using System;
using EvlaNia.Text;
using EvlaNia.Document;
using System.Collections.Generic;
using EvlaNia.Actions.Extract.Extract.Text;
using EvlaNia.DebugInfo;
using RaltaVik.Database;
using EvlaNia.MetaServer;
using EvlaNia.Activation;
using EvlaNia.Evaluate;
using EvlaNia.AzureLib;
using System.Linq;
using RaltaVik.Extensions;
using RaltaVik;

namespace EvlaNia.Actions.Extract.Extract.AzureForm
{
    public class AzureFormLocalExtractor
    {
        private PdfPageInfo m_PdfPageInfo;
        private string m_TempDirectory;
        private string m_DocumentId;
        private string m_PdfFileName;
        private List<int> m_PageIndexesOriginal;
        /// <summary>
        /// The local and Azure lists are disjoint and together cover the selected pages;
        /// m_PageIndexesAzure stays null until MakeLocalExtractor runs.
        /// </summary>
        private List<int> m_PageIndexesLocal;
        private List<int> m_PageIndexesAzure;
        private ExtractRuleExtractAzureForm m_ExtractRuleExtractAzureForm;
        private readonly bool SaveOcrInformation;
        private Block m_LocalText;
        private AzureFormFieldPopulation m_FieldPopulation;
        internal int PageCount { get; set; }
        internal string PdfFileName { get; set; }
        internal Log Log { get; set; }
        internal DbManager DbManager { get; set; }
        internal ServerInfo ServerInfo { get; set; }
        internal LicenseInfo LicenseInfo { get; set; }
        internal bool Setup { get; set; }
        internal bool Extract { get; set; }
        internal SeparatePageInfo SeparatePageInfo { get; set; }
        internal DocumentDirectories DocumentDirectories { get; set; }
        internal WfDocument Document { get; set; }
		public string PageListEval { get; internal set; }

        /// <summary>
        /// Before the split is made, every selected page counts as an Azure page.
        /// </summary>
        internal List<int> GetPageIndexesAzure()
        {
            return m_PageIndexesAzure ?? GetOriginalPageIndexes();
        }
        /// <summary>
        /// Sends a text page to local extraction unless ProcessTextBased is set, and an image page
        /// with a text layer unless ProcessSearchable is set; every other page goes to Azure.
        /// Returns null when no page is local, so no local extraction runs.
        /// </summary>
        private ExtractRuleExtractText MakeLocalExtractor(ExtractRuleExtractAzureForm extractRuleExtractAzureForm)
        {
            m_ExtractRuleExtractAzureForm = extractRuleExtractAzureForm;
            m_PdfPageInfo = PdfPageInfo.MakePdfPageInfo(DocumentDirectories.DocumentActionTempDirectory, Document.ShortStringId, this.PdfFileName, PageListEval);
            m_PageIndexesLocal = new List<int>();
            m_PageIndexesAzure = new List<int>();
            var D = m_PdfPageInfo.Dictionary;
            var processText = m_ExtractRuleExtractAzureForm.ExtractAzureFormSetupSettings.ProcessTextBased;
            var processSearchable = m_ExtractRuleExtractAzureForm.ExtractAzureFormSetupSettings.ProcessSearchable;

            foreach (var pi in GetOriginalPageIndexes())
            {
                var pdfType = D[pi];
                if (EvlaNia.PdfLib.PdfType.Text == pdfType && !processText)
                {
                    m_PageIndexesLocal.Add(pi);
                }
                else if (EvlaNia.PdfLib.PdfType.ImageWithText == pdfType && !processSearchable)
                {
                    m_PageIndexesLocal.Add(pi);
                }
                else
                {
                    m_PageIndexesAzure.Add(pi);
                }
            }
            if (0 == m_PageIndexesLocal.Count)
            { return null; }

            // Reads only the local pages and only from the PDF text layer, with rotation, deskew
            // and master processing off, and reuses the rule's browse file.
            var ret = new ExtractRuleExtractText(m_ExtractRuleExtractAzureForm)
            {
                AutoRotate = false, BrowseFileName = m_ExtractRuleExtractAzureForm.BrowseFileName, Deskew = false, MasterProcessing = false,
                PageList = ToPageListString(m_PageIndexesLocal), VrsOnly = false,
                ExtractTextSettings = { TextLayerOnly = true, UseTextLayer = true }
            };

            return ret;
        }

        /// <summary>
        /// Outside extraction mode only the current separated page is evaluated, passed as the
        /// one-based number 1 + SeparatePageInfo.PageIndex. The result is cached, so later changes
        /// to PageListEval or PageCount have no effect.
        /// </summary>
        private List<int> GetOriginalPageIndexes()
        {
            if (m_PageIndexesOriginal == null)
            {
                m_PageIndexesOriginal = NumberList.Evaluate(
                    Extract ? PageListEval : (1 + SeparatePageInfo.PageIndex).ToString(),
                    PageCount).ToList();
            }
            return m_PageIndexesOriginal;
        }

        /// <summary>
        /// Turns zero-based indexes into a one-based comma list: [0, 2] becomes "1,3".
        /// </summary>
        internal static string ToPageListString(List<int> pageIndexes)
        { 
            return string.Join(
                ",", 
                pageIndexes.ConvertAll(index => (1 + index).ToString()).ToArray()); 
        }

        /// <summary>
        /// Returns true only when all pages were handled locally and the mapped fields were
        /// written; false means either no page was local or Azure pages remain.
        /// </summary>
        internal bool ExtractText(ExtractRuleExtractAzureForm extractRuleExtractAzureForm)
        {
            var localExtractor = MakeLocalExtractor(extractRuleExtractAzureForm);
            if (null == localExtractor)
            {
                return false;
            }
            // The local extractor writes into the first workflow field, so that field's current
            // value is saved here and restored after the run, leaving the extracted text only in
            // m_LocalText.
            localExtractor.FieldId = Document.WorkflowDefinition.Fields[0].Id;
            var documentContentText = Document.FieldValues.GetValue(localExtractor.FieldId).Value;
            localExtractor.Apply(Log, DbManager, ServerInfo, new LicenseInfo(LicenseInfo, LicenseInfo.MsModule.Extraction), Setup, Extract, SeparatePageInfo, DocumentDirectories, Document);
            m_LocalText = Document.FieldValues.GetValue(localExtractor.FieldId).Value;

            Document.FieldValues.SetValue(localExtractor.FieldId, new FieldValue { Value = documentContentText }  );
            m_FieldPopulation = MakeFieldPopulation();
            // While Azure pages remain, the fields are left untouched so the Azure results can be
            // merged in later.
            if (0 < m_PageIndexesAzure.Count)
            {
                return false;
            }
            SetFieldValues();
            return true;
        }
        /// <summary>
        /// Only mappings whose Azure name is one of the three document-content names get the local
        /// text; all others are left out, so lookups for them fail.
        /// </summary>
        private AzureFormFieldPopulation MakeFieldPopulation()
        {
            var D = m_ExtractRuleExtractAzureForm.ExtractAzureForm.OldFieldMapping;

            var ret = new AzureFormFieldPopulation();
            foreach (var kvp in D)
            {
                var azureName = kvp.Value;
                Block localFieldBlock = null;

                if ("FieldDocumentContent" == azureName)
                {
                    localFieldBlock = m_LocalText;
                }
                else if ("FieldDocumentContentPrinted" == azureName)
                {
                    localFieldBlock = m_LocalText;
                }
                else if ("FieldDocumentContentPrintedAndHandwritten" == azureName)
                {
                    localFieldBlock = m_LocalText;
                }

                if (null != localFieldBlock)
                {
                    // string.Format turns the mapping key into the string form used for lookups
                    // and for Guid.Parse in SetFieldValue.
                    ret.Add(string.Format("{0}", kvp.Key), localFieldBlock);
                }
            }
            return ret;
        }
        internal bool TryGetValue(string fieldId, out Block localBlock)
        {
            if (null == m_FieldPopulation)
            {
                localBlock = null;
                return false;
            }
            return m_FieldPopulation.TryGetValue(fieldId, out localBlock);
        }

        /// <summary>
        /// For each selected page, takes the local lines of that page, or the Azure lines when the
        /// local block has none there. For example, pages 0 and 1 with local text on page 0 only
        /// give local page 0 followed by Azure page 1. If nothing was collected, all Azure lines
        /// are used.
        /// </summary>
        public Block MakeComboBlock(Block azureBlock, string fieldId)
        {
            var comboBlock = new Block();
            if (TryGetValue(fieldId, out var localBlock))
            {
                // TryGetValue succeeding means ExtractText ran and filled m_PageIndexesOriginal,
                // so the list is not null here.
                foreach (var pi in m_PageIndexesOriginal)
                {
                    if (!AddLines(localBlock, pi, comboBlock))
                    { 
                        AddLines(azureBlock, pi, comboBlock); 
                    }
                }
            }
            if (0 == comboBlock.LineCount && 0 < azureBlock.LineCount)
            {
                comboBlock.AddLines(azureBlock.Lines);
            }
            return comboBlock;
        }
        private bool AddLines(Block sourceBlock, int pageIndex, Block destBlock)
        {
            var n = 0;
            foreach (var line in sourceBlock.Lines)
            {
                if (line.SourceInfo().PageIndex == pageIndex)
                {
                    destBlock.AddLine(line);
                    n++;
                }
            }
            return 0 < n;
        }
        /// <summary>
        /// Used when every page was local, so each field simply receives its local block.
        /// </summary>
        private void SetFieldValues()
        {
            foreach (var fieldId in m_FieldPopulation.Keys)
            {
                if (m_FieldPopulation.TryGetValue(fieldId, out var analyzeValue))
                {
                    SetFieldValue(analyzeValue, fieldId);
                }
            }
        }
        internal void SetFieldValues(AzureFormFieldPopulation fieldPopulation)
        {
            foreach (var fieldId in fieldPopulation.Keys)
            {
                if (fieldPopulation.TryGetValue(fieldId, out var azureBlock))
                {
                    var comboBlock = MakeComboBlock(azureBlock, fieldId);
                    SetFieldValue(comboBlock, fieldId);
                }
            }
        }
        /// <summary>
        /// A non-empty block follows the Overwrite setting and an empty one follows ClearIfBlank.
        /// When the chosen flag is false, the lines are appended to the existing value, or to a new
        /// block if the field has none. fieldId must parse as a Guid, or Guid.Parse throws
        /// FormatException.
        /// </summary>
        private void SetFieldValue(Block comboBlock, string fieldId)
        {
            var overwrite = 0 < comboBlock.LineCount
                ? m_ExtractRuleExtractAzureForm.ExtractAzureForm.Overwrite
                : m_ExtractRuleExtractAzureForm.ExtractAzureForm.ClearIfBlank;
            var oldValue = new Block();
            if (Document.FieldValues.TryGetValue(Guid.Parse(fieldId), out var fieldValue))
            { 
                oldValue = fieldValue.Value; 
            }
            var newBlock = overwrite ? new Block() : oldValue;

            newBlock.AddLines(comboBlock.Lines);
            Document.SetFieldValue(Guid.Parse(fieldId), newBlock);
        }
        /// <summary>
        /// Returns whichever block exists when only one side has the field, returns false when
        /// neither does, and otherwise interleaves both blocks by page.
        /// </summary>
        internal bool MergeAzureText(string fieldId, AzureFormFieldPopulation azureFieldPopulation, out Block analyzeValue)
        {
            analyzeValue = new Block();
            var azureTag = azureFieldPopulation.TryGetValue(fieldId, out var azureBlock);
            var docuTag = this.TryGetValue(fieldId, out var localBlock);
            if (azureTag && !docuTag)
            {
                analyzeValue = azureBlock;
                return true;
            }
            if (!azureTag)
            {
                if (docuTag)
                {
                    analyzeValue = localBlock;
                    return true;
                }
                return false;
            }

            var localIndexes = PageIndexesOf(localBlock);
            var azureIndexes = PageIndexesOf(azureBlock);
            // A page may come from only one source; any page present in both blocks throws.
            if (localIndexes.Intersect(azureIndexes).ToList().Count > 0)
            { throw new Exception("AzureFormLocalExtractor: overlapping localPageIndexes and azurePageIndexes"); }

            // Walks page numbers upward from 0 until both lists are empty, taking each page from
            // whichever side has it. For example, local pages {0, 2} and Azure page {1} give local
            // 0, Azure 1, local 2.
            var runningIndex = 0;
            do
            {
                if (localIndexes.Contains(runningIndex))
                {
                    localIndexes.Remove(runningIndex);
                    AddMatchingPageLines(analyzeValue, localBlock, runningIndex);
                }
                else if (azureIndexes.Contains(runningIndex))
                {
                    azureIndexes.Remove(runningIndex);
                    AddMatchingPageLines(analyzeValue, azureBlock, runningIndex);
                }
                runningIndex++;
            } while (0 < localIndexes.Count || 0 < azureIndexes.Count);
            return 0 < analyzeValue.LineCount;
        }
        private void AddMatchingPageLines(Block analyzeValue, Block block, int runningIndex)
        {
            foreach (var line in block.Lines)
            {
                if (line.SourceInfo().PageIndex == runningIndex)
                {
                    analyzeValue.AddLine(line);
                }
            }
        }
        private List<int> PageIndexesOf(Block block)
        {
            var ret = new List<int>();
            foreach (var line in block.Lines)
            {
                var i = line.SourceInfo().PageIndex;
                if (!ret.Contains(i))
                {
                    ret.Add(i);
                }
            }
            return ret;
        }
    }
}
