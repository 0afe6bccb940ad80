/*
 * Records, for each licensable module, the expiry date and count built from activation codes, and
 * checks at run time whether a module may be used. The factory methods turn each option's licence
 * type into an expiry: NFR and PRP never expire, TRY, EX1 and EX2 take a date, and anything else
 * gives MinValue. RequiresLicense compares today's date with that expiry and throws, telling an
 * unlicensed module apart from an expired one by the MinValue sentinel. Both classes write a
 * version number first, so Serialize and Deserialize must keep the same field order.
 */
#pragma warning disable 1591

#region namespace

namespace EvlaNia.Activation
    
#endregion
{
    #region using
    using System;
    using System.Collections.Generic;
    using RaltaVik;
    using RaltaVik.Exceptions;
    using MiroNor;
    #endregion

    /// <summary>
    /// Enum aliases share their target's number, so asking about an alias name looks up the same
    /// map entry as its option.
    /// </summary>
    public class LicenseInfo : MiroNor.ISerializable
    {
        /// <summary>
        /// Each read builds a new Guid from the same text, so the values always compare equal.
        /// </summary>
        public Guid TypeId => new Guid("{4BA2F0A7-693B-4B7A-915C-FD37D932C982}");
        public string Label => "System Info";
        public string Category => "Status";

        /// <summary>
        /// A module that is absent here, or mapped to null, is treated as unlicensed by
        /// RequiresLicense.
        /// </summary>
        private readonly IDictionary<MsModule, ModuleLicenseInfo> m_ModulesLicenseInfo;

        /// <summary>
        /// With an empty map, RequiresLicense throws "not licensed" for every module.
        /// </summary>
        public LicenseInfo()
        {
            m_ModulesLicenseInfo = new Dictionary<MsModule, ModuleLicenseInfo>();
        }

        /// <summary>
        /// The source's dictionary is shared by reference, not copied, so setting Expiration also
        /// changes the entry seen by the source object. MaxValue is never reached by today's date,
        /// so the module never expires. A module with no entry makes the indexer throw
        /// KeyNotFoundException. A null licenseInfo leaves the map null, and later Serialize or
        /// RequiresLicense calls then throw NullReferenceException.
        /// </summary>
        public LicenseInfo(LicenseInfo licenseInfo, MsModule moduleToBeLicensed)
        {
            if(licenseInfo != null)
            {
                m_ModulesLicenseInfo = licenseInfo.m_ModulesLicenseInfo;
                m_ModulesLicenseInfo[moduleToBeLicensed].Expiration = DateTime.MaxValue;
            }
        }

        /// <summary>
        /// Keeps the caller's dictionary itself, so later changes the caller makes to it are seen
        /// here.
        /// </summary>
        public LicenseInfo(IDictionary<MsModule, ModuleLicenseInfo> modulesLicenseInfo)
        {
            m_ModulesLicenseInfo = modulesLicenseInfo;
        }

        /// <summary>
        /// The version 0 layout is a module count followed by that many pairs, each an int module
        /// number and a ModuleLicenseInfo. The int is cast to the enum without checking, so any
        /// number is accepted as a key. A repeated module makes Add throw ArgumentException, and
        /// any other version throws DeserializeException.
        /// </summary>
        public ISerializable Deserialize(TextDeserializer reader)
        {
            int version = reader.ReadInt32();
            if(version == 0)
            {
                IDictionary<MsModule, ModuleLicenseInfo> modulesLicenseInfo = new Dictionary<MsModule, ModuleLicenseInfo>();
                int modulesCount = reader.ReadInt32();
                while(0 <= --modulesCount)
                {
                    modulesLicenseInfo.Add((MsModule)reader.ReadInt32(), reader.Read<ModuleLicenseInfo>());
                }
                return new LicenseInfo(modulesLicenseInfo);
            }
            throw new DeserializeException(this.GetType(), version);
        }

        /// <summary>
        /// Writes the key as its underlying int, so an alias and its option produce the same
        /// number. Pairs come out in the dictionary's enumeration order, which Deserialize does not
        /// depend on.
        /// </summary>
        public void Serialize(TextSerializer writer)
        {
            writer.Write(0);
            writer.Write(m_ModulesLicenseInfo.Count);
            foreach(var kvp in m_ModulesLicenseInfo)
            {
                writer.Write((int)kvp.Key);
                writer.Write(kvp.Value);
            }
        }

        /// <summary>
        /// A missing or null entry leaves expiration at MinValue, so the check fails with "not
        /// licensed". Because expirations are stored as dates only, a module set to expire today
        /// already fails as "has expired", while one set to expire tomorrow passes. Count is not
        /// checked here. Both failures throw a plain Exception, and the message shows the module's
        /// enum name.
        /// </summary>
        public void RequiresLicense(MsModule module)
        {
            DateTime expiration = DateTime.MinValue;
            ModuleLicenseInfo moduleInfo;
            if(m_ModulesLicenseInfo.TryGetValue(module, out moduleInfo) && moduleInfo != null)
            {
                expiration = moduleInfo.Expiration;
            }
            if(DateTime.Now.Date >= expiration)
            {
                if(DateTime.MinValue == expiration)
                {
                    throw new Exception(string.Format("Module '{0}' is not licensed.", module));
                }
                throw new Exception(string.Format("Module '{0}' has expired.", module));
            }
        }

        #region Enums

        /// <summary>
        /// Members from Licensed to Webhook get consecutive numbers from 0, and the aliases reuse
        /// those numbers. For a value shared by several names, ToString may return any of them, so
        /// messages can show an alias instead of the option name.
        /// </summary>
        public enum MsModule
        {
            /// <summary>
            /// Has the value 0, so default(MsModule) and an uninitialised module field both equal
            /// Licensed.
            /// </summary>
            Licensed,
            ServerLicense,
            WorkflowCount,
            WorkflowExtraCount,
            ClientCount,
            ClientExtraCount,
            VrsQcClientCount,
            ImportEmail,
            ImportFromCloud,
            ImportOfficeDocuments,
            ImportFromWebService,
            Barcode,
            Compression,
            DigitalImprinter,
            Extraction,
            ExtractionAzureCv,
            ExtractionAzureFr,
            AzureCustomExtraction,
            AzureClassification,
            AzureSummarize,
            VrsDeskewRotate,
            ExtraCoresCount,
            SearchablePdf,
            FoldedForms,
            RunPrograms,
            PdfA,
            TaskScheduler,
            VrsServer,
            ExportToAlfresco,
            ExportToBox,
            ExportToCotranet,
            ExportToDatabase,
            ExportToDocumentum,
            ExportToDocuShare,
            ExportToDocuWare,
            ExportToEmail,
            ExportToIbmCmod,
            ExportToOpenTextContentServer,
            ExportToPrinter,
            ExportToSapDocuments,
            ExportToSapMetadata,
            ExportToSharePoint,
            ExportToWebServer,
            // Modules the server names that no licence option holds: None and the editions skip
            // or answer outside the option table; the other three are never licensed by it.
            None,
            DemoMode,
            MSE,
            MSBC,
            EXPORT_TO_ENADOC,
            MetaServer_RestApi,
            Webhook,

            // The server's names for the modules above, each joined to the option that holds it.
            MetaServer = WorkflowCount,
            SRvr = WorkflowCount,
            Workflow = WorkflowCount,
            WorkflowFull = WorkflowCount,
            WorkflowActives = WorkflowCount,
            WorkflowActivesForMultiSeparators = WorkflowExtraCount,
            Base_1 = WorkflowCount,
            NoneFree = WorkflowCount,
            Email = WorkflowCount,
            DocumentProcessing = WorkflowCount,
            FolderExport = WorkflowCount,
            MetaWorkflow = WorkflowCount,
            Forms = WorkflowCount,
            Preprocess = WorkflowCount,
            ScheduledTask = WorkflowCount,
            SeparateFee = WorkflowCount,
            MSWS = ClientCount,
            MSWEB = ClientExtraCount,
            MetaServerActions = ImportEmail,
            MetaServerOcr = ImportOfficeDocuments,
            Soap = ImportFromWebService,
            Extract = Extraction,
            Programs = RunPrograms,
            RestrictedQueues = ExtraCoresCount,
            MsAdditionalCores = ExtraCoresCount,
            ImageProcessingFee = VrsServer,
            Rotate = VrsDeskewRotate,
            ConvertToPdfA = PdfA,
            ConvertToPdfMrc = Compression,
            ConvertToSearchablePdf = SearchablePdf,
            ConvertToSearchablePdfAcrobat = SearchablePdf,
            ConvertToSearchablePdfIp = SearchablePdf,
            EditDigitalImprinter = DigitalImprinter,
            EditRedact = DigitalImprinter,
            EditSplitBooklet = FoldedForms,
            EXPORT_TO_COTRANET = ExportToCotranet,
            EXPORT_TO_DATABASE = ExportToDatabase,
            EXPORT_TO_DOCUWARE = ExportToDocuWare,
            ExportToFolderEMail = ExportToEmail,
            ExportToSap = ExportToSapDocuments,
            ExportToSp = ExportToSharePoint,
        }

        #endregion Enums

        #region "Factory Methods"

        /// <summary>
        /// Builds one entry for each option module from the activation codes. Licensed,
        /// ServerLicense and every member from None onward get no entry, so RequiresLicense rejects
        /// them. Most options pass -1 as the count because only their licence type matters. A null
        /// searchable PDF code falls back to "PRP", which never expires unless the server licence
        /// is "OFF".
        /// </summary>
        public static IDictionary<MsModule, ModuleLicenseInfo> ModulesLicenseInfo(ActivationShared.LicenseCodes codes)
        {
            return new Dictionary<MsModule, ModuleLicenseInfo>
            {
                { MsModule.WorkflowCount, ModuleLicenseInfo(codes, codes.srvr_wf_base_) },
                { MsModule.WorkflowExtraCount, ModuleLicenseInfo(codes, codes.srvr_wf_extra, codes.srvr_wf_extra_) },
                { MsModule.ClientCount, ModuleLicenseInfo(codes, codes.srvr_cln_base_) },
                { MsModule.ClientExtraCount, ModuleLicenseInfo(codes, codes.srvr_cln_extra, codes.srvr_cln_extra_) },
                { MsModule.ImportEmail, ModuleLicenseInfo(codes, codes.imp_email, -1) },
                { MsModule.ImportFromCloud, ModuleLicenseInfo(codes, codes.imp_cloud, -1) },
                { MsModule.ImportOfficeDocuments, ModuleLicenseInfo(codes, codes.imp_office, -1) },
                { MsModule.ImportFromWebService, ModuleLicenseInfo(codes, codes.imp_web_service, -1) },
                { MsModule.Barcode, ModuleLicenseInfo(codes, codes.mod_barcode, -1) },
                { MsModule.Compression, ModuleLicenseInfo(codes, codes.mod_compression, -1) },
                { MsModule.DigitalImprinter, ModuleLicenseInfo(codes, codes.mod_imprinter, -1) },
                { MsModule.Extraction, ModuleLicenseInfo(codes, codes.mod_extraction, -1) },
                { MsModule.ExtractionAzureCv, ModuleLicenseInfo(codes, codes.mod_extraction_azurecv, -1) },
                { MsModule.ExtractionAzureFr, ModuleLicenseInfo(codes, codes.mod_extraction_azurefr, -1) },
                { MsModule.AzureCustomExtraction, ModuleLicenseInfo(codes, codes.mod_azure_ai_custom_extraction, -1) },
                { MsModule.AzureClassification, ModuleLicenseInfo(codes, codes.mod_azure_ai_classification, -1) },
                { MsModule.AzureSummarize, ModuleLicenseInfo(codes, codes.mod_azure_ai_summarize, -1) },
                { MsModule.VrsDeskewRotate, ModuleLicenseInfo(codes, codes.mod_vrs_deskew_rotate, -1) },
                { MsModule.ExtraCoresCount, ModuleLicenseInfo(codes, codes.mod_extra_cores, codes.mod_extra_cores_) },
                { MsModule.SearchablePdf, ModuleLicenseInfo(codes, codes.mod_searchable_pdf ?? "PRP", -1) },
                { MsModule.FoldedForms, ModuleLicenseInfo(codes, codes.mod_foldedforms, -1) },
                { MsModule.RunPrograms, ModuleLicenseInfo(codes, codes.mod_macro, -1) },
                { MsModule.PdfA, ModuleLicenseInfo(codes, codes.mod_pdf_a, -1) },
                { MsModule.TaskScheduler, ModuleLicenseInfo(codes, codes.mod_task, -1) },
                { MsModule.VrsQcClientCount, ModuleLicenseInfo(codes, codes.mod_vrs_qc, codes.mod_vrs_qc_) },
                { MsModule.VrsServer, ModuleLicenseInfo(codes, codes.mod_vrs_server, -1) },

                { MsModule.ExportToAlfresco, ModuleLicenseInfo(codes, codes.export_alfresco, -1) },
                { MsModule.ExportToBox, ModuleLicenseInfo(codes, codes.export_box, -1) },
                { MsModule.ExportToCotranet, ModuleLicenseInfo(codes, codes.export_dropbox, -1) },
                { MsModule.ExportToDatabase, ModuleLicenseInfo(codes, codes.export_db, -1) },
                { MsModule.ExportToDocumentum, ModuleLicenseInfo(codes, codes.export_documentum, -1) },
                { MsModule.ExportToDocuShare, ModuleLicenseInfo(codes, codes.export_docushare, -1) },
                { MsModule.ExportToDocuWare, ModuleLicenseInfo(codes, codes.export_docuware, -1) },
                { MsModule.ExportToEmail, ModuleLicenseInfo(codes, codes.export_email, -1) },
                { MsModule.ExportToIbmCmod, ModuleLicenseInfo(codes, codes.export_ibm, -1) },
                { MsModule.ExportToOpenTextContentServer, ModuleLicenseInfo(codes, codes.export_opentext, -1) },
                { MsModule.ExportToPrinter, ModuleLicenseInfo(codes, codes.export_print, -1) },
                { MsModule.ExportToSapDocuments, ModuleLicenseInfo(codes, codes.export_sap_documents, -1) },
                { MsModule.ExportToSapMetadata, ModuleLicenseInfo(codes, codes.export_sap_metadata, -1) },
                { MsModule.ExportToSharePoint, ModuleLicenseInfo(codes, codes.export_sharepoint, -1) },
                { MsModule.ExportToWebServer, ModuleLicenseInfo(codes, codes.export_aodocs, -1) },
            };
        }

        /// <summary>
        /// Uses the server licence type to choose the expiry, so these entries follow the server
        /// licence rather than an option code of their own.
        /// </summary>
        private static ModuleLicenseInfo ModuleLicenseInfo(ActivationShared.LicenseCodes licenseCodes, int? optionCount)
        {
            return ModuleLicenseInfo(licenseCodes.srvr_license, licenseCodes.expiration1, licenseCodes.expiration2, optionCount);
        }

        /// <summary>
        /// A server licence of "OFF" overrides the option's type. "OFF" then reaches the default
        /// case and yields MinValue with count -1, so turning the server off leaves every option
        /// built here unlicensed.
        /// </summary>
        private static ModuleLicenseInfo ModuleLicenseInfo(ActivationShared.LicenseCodes licenseCodes, string optionLicenseType, int? optionCount = -1)
        {
            return ModuleLicenseInfo("OFF" == licenseCodes.srvr_license ? licenseCodes.srvr_license : optionLicenseType,
                licenseCodes.expiration1, licenseCodes.expiration2, optionCount);
        }

        /// <summary>
        /// A null optionCount becomes 0 through GetValueOrDefault, not -1. A null licenseType falls
        /// to the default case like any unknown text. For example, "EX2" with expiration2 set to a
        /// date gives that date, while "EX2" with expiration2 null gives MinValue, which
        /// RequiresLicense reports as "not licensed".
        /// </summary>
        private static ModuleLicenseInfo ModuleLicenseInfo(string licenseType, DateTime? expiration1, DateTime? expiration2, int? optionCount)
        {
            switch(licenseType)
            {
            case "NFR":
            case "PRP":
                return new ModuleLicenseInfo(DateTime.MaxValue, optionCount.GetValueOrDefault());
            case "TRY":  // EX1,2 That Will Expire
            case "EX1":
                // Switch sections share one scope, so this variable is also used by the EX2
                // section, which assigns it before reading it.
                DateTime? expiration;
                expiration = expiration1;
                if (!expiration.HasValue)
                {
                    return new ModuleLicenseInfo(DateTime.MinValue, optionCount.GetValueOrDefault());
                }
                return new ModuleLicenseInfo(expiration.GetValueOrDefault(), optionCount.GetValueOrDefault());
            case "EX2":
                expiration = expiration2;
                if (!expiration.HasValue)
                {
                    return new ModuleLicenseInfo(DateTime.MinValue, optionCount.GetValueOrDefault());
                }
                return new ModuleLicenseInfo(expiration.GetValueOrDefault(), optionCount.GetValueOrDefault());
            default:
                // Every type other than NFR, PRP, TRY, EX1 and EX2 ends up here, including "OFF",
                // and any count passed in is dropped.
                return new ModuleLicenseInfo(DateTime.MinValue, -1);
            }
        }
        #endregion Factory Methods
    }

    /// <summary>
    /// Holds one module's expiry and count; MinValue means never licensed and MaxValue means never
    /// expiring.
    /// </summary>
    public class ModuleLicenseInfo : MiroNor.ISerializable
    {
        public Guid TypeId => new Guid("{4D2D3245-7906-434B-B632-6E510ECB3C81}");
        public string Label => "Module Info";
        public string Category => "Status";

        /// <summary>
        /// A record made by the parameterless constructor is unlicensed, because MinValue fails
        /// RequiresLicense.
        /// </summary>
        public DateTime Expiration = DateTime.MinValue;
        public int Count = -1;

        public ModuleLicenseInfo()
        {
        }

        /// <summary>
        /// The time of day is removed, so an expiry at 15:30 becomes midnight of that day and the
        /// module is rejected all of that day. The two sentinels are kept as they are, so MaxValue
        /// stays larger than any date's midnight.
        /// </summary>
        public ModuleLicenseInfo(DateTime expiration, int count = -1)
        {
            Expiration = expiration != DateTime.MinValue && expiration != DateTime.MaxValue ? expiration.Date : expiration;
            Count = count;
        }

        /// <summary>
        /// Rebuilds through the constructor, so a stored value that has a time of day is reduced to
        /// its date again.
        /// </summary>
        public ISerializable Deserialize(TextDeserializer reader)
        {
            int version = reader.ReadInt32();
            if (version == 0)
            {
                DateTime expiration = reader.ReadDateTime();
                int count = reader.ReadInt32();
                return new ModuleLicenseInfo(expiration, count);
            }
            throw new DeserializeException(GetType(), version);
        }

        /// <summary>
        /// Writes version 0, then the expiry and the count, the same order Deserialize reads them.
        /// </summary>
        public void Serialize(TextSerializer writer)
        {
            writer.Write(0);
            writer.Write(Expiration);
            writer.Write(Count);
        }
    }
}
