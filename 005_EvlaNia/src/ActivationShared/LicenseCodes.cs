using System;

namespace ActivationShared
{
    /// <summary>
    /// The licence record as the licence API and the activation files carry it (JSON, one field a
    /// member). act_* describe the activation, srvr_* the server licence and its counts, imp_*,
    /// mod_* and export_* the licence type ("NFR", "PRP", "TRY", "EX1", "EX2", "OFF") of each
    /// option; a trailing underscore marks the count that goes with an option.
    /// </summary>
    public class LicenseCodes
    {
        public string serial;

        public string act_company;
        public string act_name;
        public string act_email;
        public string act_computer_name;
        public string act_computer_id;
        public string act_ip;
        public string act_ip_location;
        public string act_ip_lat_long;
        public string act_ip_trustlevel;
        public string act_method;
        public string act_operation_type;
        public string act_force_refresh;
        public string act_code;
        public int act_count;
        public DateTime? act_code_expiration;
        public DateTime? act_date_time_first;
        public DateTime? act_date_time_last;

        public string info_win_os;
        public string info_metaserver_version;
        public string info_end_customer;

        public string sua_contact;
        public string sua_email;
        public DateTime? sua_expiration;

        public DateTime? expiration1;
        public DateTime? expiration2;

        public string srvr_license;
        public int? srvr_wf_base_;
        public string srvr_wf_extra;
        public int? srvr_wf_extra_;
        public int? srvr_cln_base_;
        public string srvr_cln_extra;
        public int? srvr_cln_extra_;

        public string imp_email;
        public string imp_cloud;
        public string imp_office;
        public string imp_web_service;

        public string mod_barcode;
        public string mod_compression;
        public string mod_imprinter;
        public string mod_extraction;
        public string mod_extraction_azurecv;
        public string mod_extraction_azurefr;
        public string mod_azure_ai_custom_extraction;
        public string mod_azure_ai_classification;
        public string mod_azure_ai_summarize;
        public string mod_vrs_deskew_rotate;
        public string mod_extra_cores;
        public int? mod_extra_cores_;
        public string mod_searchable_pdf;
        public string mod_foldedforms;
        public string mod_macro;
        public string mod_pdf_a;
        public string mod_task;
        public string mod_vrs_qc;
        public int? mod_vrs_qc_;
        public string mod_vrs_server;

        public string export_alfresco;
        public string export_box;
        public string export_dropbox;
        public string export_db;
        public string export_documentum;
        public string export_docushare;
        public string export_docuware;
        public string export_email;
        public string export_ibm;
        public string export_opentext;
        public string export_print;
        public string export_sap_documents;
        public string export_sap_metadata;
        public string export_sharepoint;
        public string export_aodocs;
    }
}
