/*
 * Holds the settings of a format rule that summarizes text through Azure AI and runs that rule.
 * Setup edits this same instance in a dialog. Apply builds a fresh
 * ExtractRuleFormatAzureAISummarize from the server's resource settings and this object, then
 * passes the whole call to it. The summarizing work therefore happens in that worker, and edits
 * made here take effect on the next Apply. Serialize and Deserialize store every setting,
 * including the sample input text, in a fixed versioned order.
 */
using RaltaVik;
using RaltaVik.Exceptions;
using RaltaVik.Extensions;
using MiroNor;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace EvlaNia.Actions.Extract.Format.AzureAISummarize {
    public class ExtractRuleFormatSummarizeSetup :
       IExtractRule
    {
        public System.Guid TypeId
        {
            get
            {
                return new Guid("{B7357DB9-9EDF-4936-9B8C-6C4AA2BE495A}");
            }
        }
        public string Label
        {
            get
            {
                return "Format Azure AI Summarize";
            }
        }
        public override string ToString()
        {
            return Label;
        }
        public string Category
        {
            get
            {
                return "Format Rule";
            }
        }
        public bool Enabled { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Summary text for rule lists: the label of the field FieldId names, or "Field not found"
        /// when no field in the array matches.
        /// </summary>
        public string Settings(Field[] fields)
        {
            return (Field.IdToLabel(fields, this.FieldId, "Field not found"));
        }

        public string BrowseFileName { get; set; }


        /// <summary>
        /// Connection settings. Apply reads ServerSettings from this object, so it has to be
        /// present when Apply runs.
        /// </summary>
        public EvlaNia.AzureLib.AzureSummarizeConnectSettings SummarizeSettings = new EvlaNia.AzureLib.AzureSummarizeConnectSettings();
        public Extract.ApplyConditionSettings ApplyCondition = new Extract.ApplyConditionSettings();
        public System.Guid FieldId;
        public System.Guid SourceFieldId;
        public bool CalledFromSetup;
        public string Language = "Auto-Detect";
        /// <summary>
        /// Defaults to the Abstractive constant. The type is kept as a string and persisted exactly
        /// as written.
        /// </summary>
        public string SummaryType = Abstractive;
        /// <summary>
        /// Default of 3 sentences. Both this and SummaryLength are plain integers with no range
        /// check in this class.
        /// </summary>
        public int Sentences = 3;
        public int SummaryLength = 1;
        /// <summary>
        /// Other code in this namespace compares SummaryType with this constant by exact string
        /// match, so the spelling has to stay in step with stored values.
        /// </summary>
        public const string Abstractive = "Abstractive";

        /// <summary>
        /// Sample input: headings and paragraphs separated by empty strings. It is stored and
        /// restored like any other setting.
        /// </summary>
        public string[] Example = 
            new string[] {
                "PDF/A Background","",
                "PDF is a standard for encoding documents in an \"as printed\" form that is portable between systems. However, the suitability of a PDF file for archival preservation depends on options chosen when the PDF is created: most notably, whether to embed the necessary fonts for rendering the document; whether to use encryption; and whether to preserve additional information from the original document beyond what is needed to print it.","",
                "PDF/A was originally a new joint activity between the Association for Suppliers of Printing, Publishing and Converting Technologies (NPES) and the Association for Information and Image Management AIIM in conjunction with Adobe to develop an international standard defining the use of the Portable Document Format (PDF) for archiving documents. The goal was to address the growing need to electronically archive documents in a way that would ensure preservation of their contents over an extended period of time and ensure that those documents would be able to be retrieved and rendered with a consistent and predictable result in the future. This need exists in a wide variety of government, industry and academic areas worldwide, including legal systems, libraries, newspapers, and regulated industries.","",
                "Description","",
                "The PDF/A standard does not define an archiving strategy or the goals of an archiving system. It identifies a \"profile\" for electronic documents that ensures the documents can be reproduced exactly the same way using various software in years to come. A key element to this reproducibility is the requirement for PDF/A documents to be 100% self-contained. All of the information necessary for displaying the document in the same manner is embedded in the file. This includes, but is not limited to, all content (text, raster images and vector graphics), fonts, and color information. A PDF/A document is not permitted to be reliant on information from external sources (e.g., font programs and data streams), but may include annotations (e.g., hypertext links) that link to external documents.",
            };
        public string InputText = string.Empty;

        /// <summary>
        /// Starts enabled, with an empty file name and description; all other fields keep their
        /// initializers.
        /// </summary>
        public ExtractRuleFormatSummarizeSetup()
        {
            this.BrowseFileName = string.Empty;
            this.Enabled = true;
            this.Description = string.Empty;
        }
        public MiroNor.ISerializable Deserialize(MiroNor.TextDeserializer reader)
        {
            // Reads the fields in the order Serialize writes them. The initializer runs its
            // assignments top to bottom, which fixes the read order. A new instance is returned.
            int version = reader.ReadInt32();
            switch (version)
            {
                // Version 0 data has no SummaryLength, so it keeps its default of 1.
                case 0:
                    //6.1.0.55
                    return new ExtractRuleFormatSummarizeSetup()
                    {
                        Enabled = reader.ReadBoolean(),
                        Description = reader.ReadString(),
                        SummarizeSettings = reader.Read<EvlaNia.AzureLib.AzureSummarizeConnectSettings>(),
                        FieldId = reader.ReadGuid(),
                        SourceFieldId = reader.ReadGuid(),
                        ApplyCondition = reader.Read<Extract.ApplyConditionSettings>(),
                        Language = reader.ReadString(),
                        Sentences = reader.ReadInt32(),
                        SummaryType = reader.ReadString(),
                        Example = reader.ReadArrayStrings(),
                        InputText = reader.ReadString(),
                        BrowseFileName = reader.ReadString(),
                        CalledFromSetup = reader.ReadBoolean(),
                    };
                // Version 1 reads SummaryLength right after Sentences, matching Serialize.
                case 1:
                    //6.2.0.112
                    return new ExtractRuleFormatSummarizeSetup()
                    {
                        Enabled = reader.ReadBoolean(),
                        Description = reader.ReadString(),
                        SummarizeSettings = reader.Read<EvlaNia.AzureLib.AzureSummarizeConnectSettings>(),
                        FieldId = reader.ReadGuid(),
                        SourceFieldId = reader.ReadGuid(),
                        ApplyCondition = reader.Read<Extract.ApplyConditionSettings>(),
                        Language = reader.ReadString(),
                        Sentences = reader.ReadInt32(),
                        SummaryLength = reader.ReadInt32(),
                        SummaryType = reader.ReadString(),
                        Example = reader.ReadArrayStrings(),
                        InputText = reader.ReadString(),
                        BrowseFileName = reader.ReadString(),
                        CalledFromSetup = reader.ReadBoolean(),
                    };
                default:
                    // Unknown versions throw instead of misreading the stream.
                    throw new DeserializeException(GetType(), version);
            }
        }
        public void Serialize(MiroNor.TextSerializer writer)
        {
            // Always writes version 1. A new field needs a new version, a read in the same
            // position in Deserialize, and older cases that leave the field at its default.
            Int32 version = 1;
            writer.Write(version);
            //1
            writer.Write(this.Enabled);
            writer.Write(this.Description);
            //6.1.0.55
            writer.Write(this.SummarizeSettings);
            writer.Write(this.FieldId);
            writer.Write(this.SourceFieldId);
            writer.Write(this.ApplyCondition);
            writer.Write(this.Language);
            writer.Write(this.Sentences);
            //6.2.0.112
            writer.Write(this.SummaryLength);
            writer.Write(this.SummaryType);
            writer.Write(this.Example);
            writer.Write(this.InputText);
            writer.Write(this.BrowseFileName);
            writer.Write(this.CalledFromSetup);
        }
        public bool Setup(AppSettings appSettings, Control parent, string ruleNumber, EvlaNia.MetaServer.ServerInfo serverInfo, string[] groupNames, Guid workflowId, string workflowName, string[] passwords, int fitTypes, string pageSize, int jpegQuality,
            Field[] fields, IExtractRule[] rules, bool extract, int pageIndex)
        {
            // Returns true only when the dialog ends with OK. The dialog edits this instance and
            // is disposed afterwards.
            using (ExtractRuleFormatAzureAISummarizeSetupDialog setupDialog = new ExtractRuleFormatAzureAISummarizeSetupDialog(appSettings, this, ruleNumber, serverInfo, fields))
                return DialogResult.OK == setupDialog.ShowDialog(parent);
        }
        public void Apply(DebugInfo.Log log, RaltaVik.Database.DbManager db, EvlaNia.MetaServer.ServerInfo serverInfo, Activation.LicenseInfo licenseInfo, bool setup, bool extract, Evaluate.SeparatePageInfo separatePageInfo, DocumentDirectories documentDirectories,
            EvlaNia.Document.WfDocument document)
        {
            // No work happens here: a new worker is built for each call and receives every
            // argument unchanged.
            this.ExtractRuleFormatAzureAISummarize().Apply(log, db, serverInfo, licenseInfo, setup, extract, separatePageInfo, documentDirectories, document);
        }
        internal ExtractRuleFormatAzureAISummarize ExtractRuleFormatAzureAISummarize()
        {
            // The worker receives the resource settings taken from
            // SummarizeSettings.ServerSettings together with this object, so it reads the current
            // values.
            return new ExtractRuleFormatAzureAISummarize(this.SummarizeSettings.ServerSettings.ResourceSettings(), this);

        }

    }
}
