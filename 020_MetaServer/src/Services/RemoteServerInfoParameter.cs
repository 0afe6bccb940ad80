namespace MetaServer.Services
{
    /// <summary>
    /// The server values ServerInfoService reports, each under the key "SI." + its name.
    /// </summary>
    public enum RemoteServerInfoParameter
    {
        ServerDrive,
        MaxTifQueues,
        MaxMrcQueues,
        MaxSearchablePdfQueues,
        MaxSearchablePagesInParallel,
        MaxExportToBoxQueues,
        MaxExportToEnadocQueues,
        MaxEditVrsQueues,
        MaxExtractQueues,
        MaxPreprocessQueues,
        MaxScaleQueues,
        MaxSeparateClassifyQueues,
        MaxSeparateQueues,
        MaxDocumentCount,
        MaxPriorityDocumentCount,
        ExtraTifCores,
        ExtraMrcCores,
        ExtraSearchablePdfCores,
        ExtraExportToBoxCores,
        ExtraCoresCount,
        ExtraEditVrsCores,
        ExtraPreprocessCores,
        ExtraScaleCores,
        LoadBalancing,
        MaxLoadBalancingCount,
        DocumentTimeoutMinutes,
        ClientActivesOnly,
        ClientErrorManagement,
        ClientOrganizer,
        ClientWorkflows,
        ClientSkipDocuments,
        ClientOkAll,
        ClientOkSelected,
        ClientUnreserve,
        ClientValidateReservedOnly,
        IsMetric,
        StartedOn,
        LicenseReminder,
        TesseractVersion,
    }
}
