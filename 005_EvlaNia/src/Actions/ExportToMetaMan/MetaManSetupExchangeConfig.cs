namespace EvlaNia.Actions.ExportToMetaMan
{
    using System.Collections.Generic;

    /// <summary>
    /// IPC exchange object for Export to REST API configuration file.
    /// This object contains setup configuration (UI/persistence support).
    /// </summary>
    public class MetaManSetupExchangeConfig
    {
        /// <summary>Type identifier so both sides know what type this is</summary>
        public string ConfigType { get; set; } = "SetupExchangeConfig";
        
        /// <summary>Action description</summary>
        public string Description { get; set; } = string.Empty;
        
        /// <summary>Source of files to export (enum value)</summary>
        public int FileSource { get; set; } = 0;

        /// <summary>Setup dropdown selection items.</summary>
        public List<FileSourceItemDto> FileSourceItems { get; set; } = new List<FileSourceItemDto>();

        /// <summary>Labels shown in the setup dialog UI for each file source type.</summary>
        public string[] FileSourceLabels { get; set; }

        /// <summary>
        /// Generic serialized plugin configuration payload.
        /// </summary>
        public object Configuration { get; set; }
        
        /// <summary>Timeout in seconds</summary>
        public int TimeoutSeconds { get; set; } = 60;
        
        /// <summary>Stop on error</summary>
        public bool StopOnError { get; set; } = true;

        /// <summary>Did user save (true) or cancel (false)?</summary>
        public bool Saved { get; set; }

        /// <summary>
        /// Setup dropdown item DTO.
        /// </summary>
        public class FileSourceItemDto
        {
            /// <summary>File type value.</summary>
            public int Value { get; set; }

            /// <summary>Display name shown in UI.</summary>
            public string DisplayName { get; set; }

            /// <summary>Label index mapped to <see cref="FileSourceLabels"/>.</summary>
            public int LabelIndex { get; set; }
        }
    }
}
