#pragma warning disable 1591

namespace MaestroRPC
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://provider.messaging.maestro.org/", ConfigurationName="MaestroRPC.MaestroMeta")]
    public interface MaestroMeta
    {
        
        // CODEGEN: Generating message contract since the wrapper name (getJdbcDriversRequest) of message getJdbcDriversRequest does not match the default value (getJdbcDrivers)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getJdbcDriversRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getJdbcDriversResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/getJdbcDrivers/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        getJdbcDriversResponse getJdbcDrivers(getJdbcDriversRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getJdbcDriversRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getJdbcDriversResponse")]
        System.Threading.Tasks.Task<getJdbcDriversResponse> getJdbcDriversAsync(getJdbcDriversRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (getAbcQueryResultRequest) of message getAbcQueryResultRequest does not match the default value (getAbcQueryResult)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getAbcQueryResultRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getAbcQueryResultResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/getAbcQueryResult/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        getAbcQueryResultResponse getAbcQueryResult(getAbcQueryResultRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getAbcQueryResultRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getAbcQueryResultResponse")]
        System.Threading.Tasks.Task<getAbcQueryResultResponse> getAbcQueryResultAsync(getAbcQueryResultRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (executeAbcQueryRequest) of message executeAbcQueryRequest does not match the default value (executeAbcQuery)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/executeAbcQueryRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/executeAbcQueryResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/executeAbcQuery/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        executeAbcQueryResponse executeAbcQuery(executeAbcQueryRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/executeAbcQueryRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/executeAbcQueryResponse")]
        System.Threading.Tasks.Task<executeAbcQueryResponse> executeAbcQueryAsync(executeAbcQueryRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (executeJdbcQueryRequest) of message executeJdbcQueryRequest does not match the default value (executeJdbcQuery)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/executeJdbcQueryRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/executeJdbcQueryResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/executeJdbcQuery/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        executeJdbcQueryResponse executeJdbcQuery(executeJdbcQueryRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/executeJdbcQueryRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/executeJdbcQueryResponse")]
        System.Threading.Tasks.Task<executeJdbcQueryResponse> executeJdbcQueryAsync(executeJdbcQueryRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (getJdbcJarFileNamesRequest) of message getJdbcJarFileNamesRequest does not match the default value (getJdbcJarFileNames)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getJdbcJarFileNamesRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getJdbcJarFileNamesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/getJdbcJarFileNames/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        getJdbcJarFileNamesResponse getJdbcJarFileNames(getJdbcJarFileNamesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getJdbcJarFileNamesRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getJdbcJarFileNamesResponse")]
        System.Threading.Tasks.Task<getJdbcJarFileNamesResponse> getJdbcJarFileNamesAsync(getJdbcJarFileNamesRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (jdbcConnectionTestRequest) of message jdbcConnectionTestRequest does not match the default value (jdbcConnectionTest)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/jdbcConnectionTestRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/jdbcConnectionTestResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/jdbcConnectionTest/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        jdbcConnectionTestResponse jdbcConnectionTest(jdbcConnectionTestRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/jdbcConnectionTestRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/jdbcConnectionTestResponse")]
        System.Threading.Tasks.Task<jdbcConnectionTestResponse> jdbcConnectionTestAsync(jdbcConnectionTestRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (getMppCatalogNamesRequest) of message getMppCatalogNamesRequest does not match the default value (getMppCatalogNames)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getMppCatalogNamesRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getMppCatalogNamesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/getMppCatalogNames/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        getMppCatalogNamesResponse getMppCatalogNames(getMppCatalogNamesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getMppCatalogNamesRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getMppCatalogNamesResponse")]
        System.Threading.Tasks.Task<getMppCatalogNamesResponse> getMppCatalogNamesAsync(getMppCatalogNamesRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (getOnstageCatalogNamesRequest) of message getOnstageCatalogNamesRequest does not match the default value (getOnstageCatalogNames)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getOnstageCatalogNamesRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getOnstageCatalogNamesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/getOnstageCatalogNames/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        getOnstageCatalogNamesResponse getOnstageCatalogNames(getOnstageCatalogNamesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getOnstageCatalogNamesRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getOnstageCatalogNamesResponse")]
        System.Threading.Tasks.Task<getOnstageCatalogNamesResponse> getOnstageCatalogNamesAsync(getOnstageCatalogNamesRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (getMppSchemaNamesRequest) of message getMppSchemaNamesRequest does not match the default value (getMppSchemaNames)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getMppSchemaNamesRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getMppSchemaNamesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/getMppSchemaNames/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        getMppSchemaNamesResponse getMppSchemaNames(getMppSchemaNamesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getMppSchemaNamesRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getMppSchemaNamesResponse")]
        System.Threading.Tasks.Task<getMppSchemaNamesResponse> getMppSchemaNamesAsync(getMppSchemaNamesRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (getOnstageSchemaNamesRequest) of message getOnstageSchemaNamesRequest does not match the default value (getOnstageSchemaNames)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getOnstageSchemaNamesRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getOnstageSchemaNamesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/getOnstageSchemaNames/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        getOnstageSchemaNamesResponse getOnstageSchemaNames(getOnstageSchemaNamesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getOnstageSchemaNamesRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getOnstageSchemaNamesResponse")]
        System.Threading.Tasks.Task<getOnstageSchemaNamesResponse> getOnstageSchemaNamesAsync(getOnstageSchemaNamesRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (getMppTableNamesRequest) of message getMppTableNamesRequest does not match the default value (getMppTableNames)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getMppTableNamesRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getMppTableNamesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/getMppTableNames/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        getMppTableNamesResponse getMppTableNames(getMppTableNamesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getMppTableNamesRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getMppTableNamesResponse")]
        System.Threading.Tasks.Task<getMppTableNamesResponse> getMppTableNamesAsync(getMppTableNamesRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getMppTableNamesPatternRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getMppTableNamesPatternResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/getMppTableNamesPattern/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        getMppTableNamesPatternResponse getMppTableNamesPattern(getMppTableNamesPatternRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getMppTableNamesPatternRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getMppTableNamesPatternResponse")]
        System.Threading.Tasks.Task<getMppTableNamesPatternResponse> getMppTableNamesPatternAsync(getMppTableNamesPatternRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (getOnstageTableNamesRequest) of message getOnstageTableNamesRequest does not match the default value (getOnstageTableNames)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getOnstageTableNamesRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getOnstageTableNamesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/getOnstageTableNames/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        getOnstageTableNamesResponse getOnstageTableNames(getOnstageTableNamesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getOnstageTableNamesRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getOnstageTableNamesResponse")]
        System.Threading.Tasks.Task<getOnstageTableNamesResponse> getOnstageTableNamesAsync(getOnstageTableNamesRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (getMppViewNamesRequest) of message getMppViewNamesRequest does not match the default value (getMppViewNames)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getMppViewNamesRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getMppViewNamesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/getMppViewNames/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        getMppViewNamesResponse getMppViewNames(getMppViewNamesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getMppViewNamesRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getMppViewNamesResponse")]
        System.Threading.Tasks.Task<getMppViewNamesResponse> getMppViewNamesAsync(getMppViewNamesRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (getOnstageViewNamesRequest) of message getOnstageViewNamesRequest does not match the default value (getOnstageViewNames)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getOnstageViewNamesRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getOnstageViewNamesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/getOnstageViewNames/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        getOnstageViewNamesResponse getOnstageViewNames(getOnstageViewNamesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getOnstageViewNamesRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getOnstageViewNamesResponse")]
        System.Threading.Tasks.Task<getOnstageViewNamesResponse> getOnstageViewNamesAsync(getOnstageViewNamesRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (getMppColumnNamesTableRequest) of message getMppColumnNamesTableRequest does not match the default value (getMppColumnNamesTable)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getMppColumnNamesTableRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getMppColumnNamesTableResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/getMppColumnNamesTable/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        getMppColumnNamesTableResponse getMppColumnNamesTable(getMppColumnNamesTableRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getMppColumnNamesTableRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getMppColumnNamesTableResponse")]
        System.Threading.Tasks.Task<getMppColumnNamesTableResponse> getMppColumnNamesTableAsync(getMppColumnNamesTableRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (getSpecialColumnsSnowPKRequest) of message getSpecialColumnsSnowPKRequest does not match the default value (getSpecialColumnsSnowPK)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getSpecialColumnsSnowPKRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getSpecialColumnsSnowPKResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/getSpecialColumnsSnowPK/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        getSpecialColumnsSnowPKResponse getSpecialColumnsSnowPK(getSpecialColumnsSnowPKRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getSpecialColumnsSnowPKRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getSpecialColumnsSnowPKResponse")]
        System.Threading.Tasks.Task<getSpecialColumnsSnowPKResponse> getSpecialColumnsSnowPKAsync(getSpecialColumnsSnowPKRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (getPrimaryKeysJDBCSchemaRequest) of message getPrimaryKeysJDBCSchemaRequest does not match the default value (getPrimaryKeysJDBCSchema)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getPrimaryKeysJDBCSchemaRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getPrimaryKeysJDBCSchemaResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/getPrimaryKeysJDBCSchema/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        getPrimaryKeysJDBCSchemaResponse getPrimaryKeysJDBCSchema(getPrimaryKeysJDBCSchemaRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getPrimaryKeysJDBCSchemaRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getPrimaryKeysJDBCSchemaResponse")]
        System.Threading.Tasks.Task<getPrimaryKeysJDBCSchemaResponse> getPrimaryKeysJDBCSchemaAsync(getPrimaryKeysJDBCSchemaRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (syncConnectionRequest) of message syncConnectionRequest does not match the default value (syncConnection)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/syncConnectionRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/syncConnectionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/syncConnection/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        syncConnectionResponse syncConnection(syncConnectionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/syncConnectionRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/syncConnectionResponse")]
        System.Threading.Tasks.Task<syncConnectionResponse> syncConnectionAsync(syncConnectionRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (getSpecialColumnsSnowClusterRequest) of message getSpecialColumnsSnowClusterRequest does not match the default value (getSpecialColumnsSnowCluster)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getSpecialColumnsSnowClusterRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getSpecialColumnsSnowClusterResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/getSpecialColumnsSnowCluster/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        getSpecialColumnsSnowClusterResponse getSpecialColumnsSnowCluster(getSpecialColumnsSnowClusterRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getSpecialColumnsSnowClusterRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getSpecialColumnsSnowClusterResponse")]
        System.Threading.Tasks.Task<getSpecialColumnsSnowClusterResponse> getSpecialColumnsSnowClusterAsync(getSpecialColumnsSnowClusterRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (getMppColumnNamesViewRequest) of message getMppColumnNamesViewRequest does not match the default value (getMppColumnNamesView)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getMppColumnNamesViewRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getMppColumnNamesViewResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/getMppColumnNamesView/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        getMppColumnNamesViewResponse getMppColumnNamesView(getMppColumnNamesViewRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getMppColumnNamesViewRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getMppColumnNamesViewResponse")]
        System.Threading.Tasks.Task<getMppColumnNamesViewResponse> getMppColumnNamesViewAsync(getMppColumnNamesViewRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (getOnstageIntegratorColumnNamesFromTableTemplateRequest) of message getOnstageIntegratorColumnNamesFromTableTemplateRequest does not match the default value (getOnstageIntegratorColumnNamesFromTableTemplate)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getOnstageIntegratorColumnNamesFromTableTemplateRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getOnstageIntegratorColumnNamesFromTableTemplateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/getOnstageIntegratorColumnNamesFromTableTemplate/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        getOnstageIntegratorColumnNamesFromTableTemplateResponse getOnstageIntegratorColumnNamesFromTableTemplate(getOnstageIntegratorColumnNamesFromTableTemplateRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getOnstageIntegratorColumnNamesFromTableTemplateRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getOnstageIntegratorColumnNamesFromTableTemplateResponse")]
        System.Threading.Tasks.Task<getOnstageIntegratorColumnNamesFromTableTemplateResponse> getOnstageIntegratorColumnNamesFromTableTemplateAsync(getOnstageIntegratorColumnNamesFromTableTemplateRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (getOnstageIntegratorColumnNamesFromQueryRequest) of message getOnstageIntegratorColumnNamesFromQueryRequest does not match the default value (getOnstageIntegratorColumnNamesFromQuery)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getOnstageIntegratorColumnNamesFromQueryRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getOnstageIntegratorColumnNamesFromQueryResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/getOnstageIntegratorColumnNamesFromQuery/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        getOnstageIntegratorColumnNamesFromQueryResponse getOnstageIntegratorColumnNamesFromQuery(getOnstageIntegratorColumnNamesFromQueryRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getOnstageIntegratorColumnNamesFromQueryRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getOnstageIntegratorColumnNamesFromQueryResponse")]
        System.Threading.Tasks.Task<getOnstageIntegratorColumnNamesFromQueryResponse> getOnstageIntegratorColumnNamesFromQueryAsync(getOnstageIntegratorColumnNamesFromQueryRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (getBatchRunNumberRequest) of message getBatchRunNumberRequest does not match the default value (getBatchRunNumber)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getBatchRunNumberRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getBatchRunNumberResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/getBatchRunNumber/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        getBatchRunNumberResponse getBatchRunNumber(getBatchRunNumberRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getBatchRunNumberRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getBatchRunNumberResponse")]
        System.Threading.Tasks.Task<getBatchRunNumberResponse> getBatchRunNumberAsync(getBatchRunNumberRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (getJdbcResultDataGridRequest) of message getJdbcResultDataGridRequest does not match the default value (getJdbcResultDataGrid)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getJdbcResultDataGridRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getJdbcResultDataGridResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/getJdbcResultDataGrid/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        getJdbcResultDataGridResponse getJdbcResultDataGrid(getJdbcResultDataGridRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getJdbcResultDataGridRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getJdbcResultDataGridResponse")]
        System.Threading.Tasks.Task<getJdbcResultDataGridResponse> getJdbcResultDataGridAsync(getJdbcResultDataGridRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (getJdbcResultDataGridCompressedRequest) of message getJdbcResultDataGridCompressedRequest does not match the default value (getJdbcResultDataGridCompressed)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getJdbcResultDataGridCompressedRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getJdbcResultDataGridCompressedResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/getJdbcResultDataGridCompressed/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        getJdbcResultDataGridCompressedResponse getJdbcResultDataGridCompressed(getJdbcResultDataGridCompressedRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getJdbcResultDataGridCompressedRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getJdbcResultDataGridCompressedResponse")]
        System.Threading.Tasks.Task<getJdbcResultDataGridCompressedResponse> getJdbcResultDataGridCompressedAsync(getJdbcResultDataGridCompressedRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (previewDataObjectRequest) of message previewDataObjectRequest does not match the default value (previewDataObject)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/previewDataObjectRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/previewDataObjectResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/previewDataObject/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        previewDataObjectResponse previewDataObject(previewDataObjectRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/previewDataObjectRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/previewDataObjectResponse")]
        System.Threading.Tasks.Task<previewDataObjectResponse> previewDataObjectAsync(previewDataObjectRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (getFireboltIndexExpressionsRequest) of message getFireboltIndexExpressionsRequest does not match the default value (getFireboltIndexExpressions)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getFireboltIndexExpressionsRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getFireboltIndexExpressionsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/getFireboltIndexExpressions/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        getFireboltIndexExpressionsResponse getFireboltIndexExpressions(getFireboltIndexExpressionsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getFireboltIndexExpressionsRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getFireboltIndexExpressionsResponse")]
        System.Threading.Tasks.Task<getFireboltIndexExpressionsResponse> getFireboltIndexExpressionsAsync(getFireboltIndexExpressionsRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (getFireBoltTableTypeRequest) of message getFireBoltTableTypeRequest does not match the default value (getFireBoltTableType)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getFireBoltTableTypeRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getFireBoltTableTypeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/getFireBoltTableType/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        getFireBoltTableTypeResponse getFireBoltTableType(getFireBoltTableTypeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getFireBoltTableTypeRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getFireBoltTableTypeResponse")]
        System.Threading.Tasks.Task<getFireBoltTableTypeResponse> getFireBoltTableTypeAsync(getFireBoltTableTypeRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (encryptRequest) of message encryptRequest does not match the default value (encrypt)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/encryptRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/encryptResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/encrypt/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        encryptResponse encrypt(encryptRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/encryptRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/encryptResponse")]
        System.Threading.Tasks.Task<encryptResponse> encryptAsync(encryptRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (decryptRequest) of message decryptRequest does not match the default value (decrypt)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/decryptRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/decryptResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/decrypt/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        decryptResponse decrypt(decryptRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/decryptRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/decryptResponse")]
        System.Threading.Tasks.Task<decryptResponse> decryptAsync(decryptRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (getQueryResult64Request) of message getQueryResult64Request does not match the default value (getQueryResult64)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getQueryResult64Request", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getQueryResult64Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/getQueryResult64/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        getQueryResult64Response getQueryResult64(getQueryResult64Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getQueryResult64Request", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getQueryResult64Response")]
        System.Threading.Tasks.Task<getQueryResult64Response> getQueryResult64Async(getQueryResult64Request request);
        
        // CODEGEN: Generating message contract since the wrapper name (getMppFunctionNames64Request) of message getMppFunctionNames64Request does not match the default value (getMppFunctionNames64)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getMppFunctionNames64Request", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getMppFunctionNames64Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/getMppFunctionNames64/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        getMppFunctionNames64Response getMppFunctionNames64(getMppFunctionNames64Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getMppFunctionNames64Request", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getMppFunctionNames64Response")]
        System.Threading.Tasks.Task<getMppFunctionNames64Response> getMppFunctionNames64Async(getMppFunctionNames64Request request);
        
        // CODEGEN: Generating message contract since the wrapper name (getMppUDFNames64Request) of message getMppUDFNames64Request does not match the default value (getMppUDFNames64)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getMppUDFNames64Request", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getMppUDFNames64Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/getMppUDFNames64/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        getMppUDFNames64Response getMppUDFNames64(getMppUDFNames64Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getMppUDFNames64Request", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getMppUDFNames64Response")]
        System.Threading.Tasks.Task<getMppUDFNames64Response> getMppUDFNames64Async(getMppUDFNames64Request request);
        
        // CODEGEN: Generating message contract since the wrapper name (getMppAggregateNames64Request) of message getMppAggregateNames64Request does not match the default value (getMppAggregateNames64)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getMppAggregateNames64Request", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getMppAggregateNames64Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/getMppAggregateNames64/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        getMppAggregateNames64Response getMppAggregateNames64(getMppAggregateNames64Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getMppAggregateNames64Request", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getMppAggregateNames64Response")]
        System.Threading.Tasks.Task<getMppAggregateNames64Response> getMppAggregateNames64Async(getMppAggregateNames64Request request);
        
        // CODEGEN: Generating message contract since the wrapper name (getMppSequenceNamesRequest) of message getMppSequenceNamesRequest does not match the default value (getMppSequenceNames)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getMppSequenceNamesRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getMppSequenceNamesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/getMppSequenceNames/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        getMppSequenceNamesResponse getMppSequenceNames(getMppSequenceNamesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getMppSequenceNamesRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getMppSequenceNamesResponse")]
        System.Threading.Tasks.Task<getMppSequenceNamesResponse> getMppSequenceNamesAsync(getMppSequenceNamesRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (getMppConstantNamesStaticRequest) of message getMppConstantNamesStaticRequest does not match the default value (getMppConstantNamesStatic)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getMppConstantNamesStaticRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getMppConstantNamesStaticResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/getMppConstantNamesStatic/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        getMppConstantNamesStaticResponse getMppConstantNamesStatic(getMppConstantNamesStaticRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getMppConstantNamesStaticRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getMppConstantNamesStaticResponse")]
        System.Threading.Tasks.Task<getMppConstantNamesStaticResponse> getMppConstantNamesStaticAsync(getMppConstantNamesStaticRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (getMppOperatorNamesStaticRequest) of message getMppOperatorNamesStaticRequest does not match the default value (getMppOperatorNamesStatic)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getMppOperatorNamesStaticRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getMppOperatorNamesStaticResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/getMppOperatorNamesStatic/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        getMppOperatorNamesStaticResponse getMppOperatorNamesStatic(getMppOperatorNamesStaticRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getMppOperatorNamesStaticRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getMppOperatorNamesStaticResponse")]
        System.Threading.Tasks.Task<getMppOperatorNamesStaticResponse> getMppOperatorNamesStaticAsync(getMppOperatorNamesStaticRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (getMppWindowFunctionNamesStaticRequest) of message getMppWindowFunctionNamesStaticRequest does not match the default value (getMppWindowFunctionNamesStatic)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getMppWindowFunctionNamesStaticRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getMppWindowFunctionNamesStaticResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/getMppWindowFunctionNamesStatic/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        getMppWindowFunctionNamesStaticResponse getMppWindowFunctionNamesStatic(getMppWindowFunctionNamesStaticRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getMppWindowFunctionNamesStaticRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getMppWindowFunctionNamesStaticResponse")]
        System.Threading.Tasks.Task<getMppWindowFunctionNamesStaticResponse> getMppWindowFunctionNamesStaticAsync(getMppWindowFunctionNamesStaticRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (getQueryTupleRequest) of message getQueryTupleRequest does not match the default value (getQueryTuple)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getQueryTupleRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getQueryTupleResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/getQueryTuple/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        getQueryTupleResponse getQueryTuple(getQueryTupleRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getQueryTupleRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getQueryTupleResponse")]
        System.Threading.Tasks.Task<getQueryTupleResponse> getQueryTupleAsync(getQueryTupleRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (authenticateV2Request) of message authenticateV2Request does not match the default value (authenticateV2)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/authenticateV2Request", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/authenticateV2Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/authenticateV2/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        authenticateV2Response authenticateV2(authenticateV2Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/authenticateV2Request", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/authenticateV2Response")]
        System.Threading.Tasks.Task<authenticateV2Response> authenticateV2Async(authenticateV2Request request);
        
        // CODEGEN: Generating message contract since the wrapper name (getQueryTupleListRequest) of message getQueryTupleListRequest does not match the default value (getQueryTupleList)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getQueryTupleListRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getQueryTupleListResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/getQueryTupleList/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        getQueryTupleListResponse getQueryTupleList(getQueryTupleListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getQueryTupleListRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getQueryTupleListResponse")]
        System.Threading.Tasks.Task<getQueryTupleListResponse> getQueryTupleListAsync(getQueryTupleListRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (testSshUsingNameRequest) of message testSshUsingNameRequest does not match the default value (testSshUsingName)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/testSshUsingNameRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/testSshUsingNameResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/testSshUsingName/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        testSshUsingNameResponse testSshUsingName(testSshUsingNameRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/testSshUsingNameRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/testSshUsingNameResponse")]
        System.Threading.Tasks.Task<testSshUsingNameResponse> testSshUsingNameAsync(testSshUsingNameRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (runLocalShellRequest) of message runLocalShellRequest does not match the default value (runLocalShell)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/runLocalShellRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/runLocalShellResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/runLocalShell/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        runLocalShellResponse runLocalShell(runLocalShellRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/runLocalShellRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/runLocalShellResponse")]
        System.Threading.Tasks.Task<runLocalShellResponse> runLocalShellAsync(runLocalShellRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (runLocalShellGetCompressedResultRequest) of message runLocalShellGetCompressedResultRequest does not match the default value (runLocalShellGetCompressedResult)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/runLocalShellGetCompressedResultRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/runLocalShellGetCompressedResultResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/runLocalShellGetCompressedResult/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        runLocalShellGetCompressedResultResponse runLocalShellGetCompressedResult(runLocalShellGetCompressedResultRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/runLocalShellGetCompressedResultRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/runLocalShellGetCompressedResultResponse")]
        System.Threading.Tasks.Task<runLocalShellGetCompressedResultResponse> runLocalShellGetCompressedResultAsync(runLocalShellGetCompressedResultRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (getSSHOutputRequest) of message getSSHOutputRequest does not match the default value (getSSHOutput)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getSSHOutputRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getSSHOutputResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/getSSHOutput/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        getSSHOutputResponse getSSHOutput(getSSHOutputRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getSSHOutputRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getSSHOutputResponse")]
        System.Threading.Tasks.Task<getSSHOutputResponse> getSSHOutputAsync(getSSHOutputRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (getSftpFilesRequest) of message getSftpFilesRequest does not match the default value (getSftpFiles)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getSftpFilesRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getSftpFilesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/getSftpFiles/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        getSftpFilesResponse getSftpFiles(getSftpFilesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getSftpFilesRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getSftpFilesResponse")]
        System.Threading.Tasks.Task<getSftpFilesResponse> getSftpFilesAsync(getSftpFilesRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (getMaestroFilesRequest) of message getMaestroFilesRequest does not match the default value (getMaestroFiles)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getMaestroFilesRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getMaestroFilesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/getMaestroFiles/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        getMaestroFilesResponse getMaestroFiles(getMaestroFilesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getMaestroFilesRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getMaestroFilesResponse")]
        System.Threading.Tasks.Task<getMaestroFilesResponse> getMaestroFilesAsync(getMaestroFilesRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (getFileSampleRowsBytesDelimitedRequest) of message getFileSampleRowsBytesDelimitedRequest does not match the default value (getFileSampleRowsBytesDelimited)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getFileSampleRowsBytesDelimitedRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getFileSampleRowsBytesDelimitedResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/getFileSampleRowsBytesDelimited/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        getFileSampleRowsBytesDelimitedResponse getFileSampleRowsBytesDelimited(getFileSampleRowsBytesDelimitedRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getFileSampleRowsBytesDelimitedRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getFileSampleRowsBytesDelimitedResponse")]
        System.Threading.Tasks.Task<getFileSampleRowsBytesDelimitedResponse> getFileSampleRowsBytesDelimitedAsync(getFileSampleRowsBytesDelimitedRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (getFileSampleRowsBytesFixedRequest) of message getFileSampleRowsBytesFixedRequest does not match the default value (getFileSampleRowsBytesFixed)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getFileSampleRowsBytesFixedRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getFileSampleRowsBytesFixedResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/getFileSampleRowsBytesFixed/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        getFileSampleRowsBytesFixedResponse getFileSampleRowsBytesFixed(getFileSampleRowsBytesFixedRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getFileSampleRowsBytesFixedRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getFileSampleRowsBytesFixedResponse")]
        System.Threading.Tasks.Task<getFileSampleRowsBytesFixedResponse> getFileSampleRowsBytesFixedAsync(getFileSampleRowsBytesFixedRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (writeLocalFileRequest) of message writeLocalFileRequest does not match the default value (writeLocalFile)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/writeLocalFileRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/writeLocalFileResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/writeLocalFile/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        writeLocalFileResponse writeLocalFile(writeLocalFileRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/writeLocalFileRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/writeLocalFileResponse")]
        System.Threading.Tasks.Task<writeLocalFileResponse> writeLocalFileAsync(writeLocalFileRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (getLocalShellOutputRequest) of message getLocalShellOutputRequest does not match the default value (getLocalShellOutput)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getLocalShellOutputRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getLocalShellOutputResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/getLocalShellOutput/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        getLocalShellOutputResponse getLocalShellOutput(getLocalShellOutputRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getLocalShellOutputRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getLocalShellOutputResponse")]
        System.Threading.Tasks.Task<getLocalShellOutputResponse> getLocalShellOutputAsync(getLocalShellOutputRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (getFileContentPreviewRequest) of message getFileContentPreviewRequest does not match the default value (getFileContentPreview)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getFileContentPreviewRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getFileContentPreviewResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/getFileContentPreview/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        getFileContentPreviewResponse getFileContentPreview(getFileContentPreviewRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getFileContentPreviewRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getFileContentPreviewResponse")]
        System.Threading.Tasks.Task<getFileContentPreviewResponse> getFileContentPreviewAsync(getFileContentPreviewRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (getDeployedJobFileNamesRequest) of message getDeployedJobFileNamesRequest does not match the default value (getDeployedJobFileNames)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getDeployedJobFileNamesRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getDeployedJobFileNamesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/getDeployedJobFileNames/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        getDeployedJobFileNamesResponse getDeployedJobFileNames(getDeployedJobFileNamesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getDeployedJobFileNamesRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getDeployedJobFileNamesResponse")]
        System.Threading.Tasks.Task<getDeployedJobFileNamesResponse> getDeployedJobFileNamesAsync(getDeployedJobFileNamesRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (getDeployedJobFileContentRequest) of message getDeployedJobFileContentRequest does not match the default value (getDeployedJobFileContent)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getDeployedJobFileContentRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getDeployedJobFileContentResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/getDeployedJobFileContent/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        getDeployedJobFileContentResponse getDeployedJobFileContent(getDeployedJobFileContentRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getDeployedJobFileContentRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getDeployedJobFileContentResponse")]
        System.Threading.Tasks.Task<getDeployedJobFileContentResponse> getDeployedJobFileContentAsync(getDeployedJobFileContentRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (getDeployedJobFileContentCompressedRequest) of message getDeployedJobFileContentCompressedRequest does not match the default value (getDeployedJobFileContentCompressed)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getDeployedJobFileContentCompressedRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getDeployedJobFileContentCompressedResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/getDeployedJobFileContentCompressed/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        getDeployedJobFileContentCompressedResponse getDeployedJobFileContentCompressed(getDeployedJobFileContentCompressedRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getDeployedJobFileContentCompressedRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getDeployedJobFileContentCompressedResponse")]
        System.Threading.Tasks.Task<getDeployedJobFileContentCompressedResponse> getDeployedJobFileContentCompressedAsync(getDeployedJobFileContentCompressedRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (runMigrationCheckRequest) of message runMigrationCheckRequest does not match the default value (runMigrationCheck)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/runMigrationCheckRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/runMigrationCheckResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/runMigrationCheck/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        runMigrationCheckResponse runMigrationCheck(runMigrationCheckRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/runMigrationCheckRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/runMigrationCheckResponse")]
        System.Threading.Tasks.Task<runMigrationCheckResponse> runMigrationCheckAsync(runMigrationCheckRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (runMigrationRequest) of message runMigrationRequest does not match the default value (runMigration)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/runMigrationRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/runMigrationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/runMigration/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        runMigrationResponse runMigration(runMigrationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/runMigrationRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/runMigrationResponse")]
        System.Threading.Tasks.Task<runMigrationResponse> runMigrationAsync(runMigrationRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (getUserLockCodeRequest) of message getUserLockCodeRequest does not match the default value (getUserLockCode)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getUserLockCodeRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getUserLockCodeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/getUserLockCode/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        getUserLockCodeResponse getUserLockCode(getUserLockCodeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getUserLockCodeRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getUserLockCodeResponse")]
        System.Threading.Tasks.Task<getUserLockCodeResponse> getUserLockCodeAsync(getUserLockCodeRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (lockJobRequest) of message lockJobRequest does not match the default value (lockJob)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/lockJobRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/lockJobResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/lockJob/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        lockJobResponse lockJob(lockJobRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/lockJobRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/lockJobResponse")]
        System.Threading.Tasks.Task<lockJobResponse> lockJobAsync(lockJobRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (unlockJobRequest) of message unlockJobRequest does not match the default value (unlockJob)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/unlockJobRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/unlockJobResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/unlockJob/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        unlockJobResponse unlockJob(unlockJobRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/unlockJobRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/unlockJobResponse")]
        System.Threading.Tasks.Task<unlockJobResponse> unlockJobAsync(unlockJobRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (setDeployedJobFileContentRequest) of message setDeployedJobFileContentRequest does not match the default value (setDeployedJobFileContent)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/setDeployedJobFileContentRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/setDeployedJobFileContentResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/setDeployedJobFileContent/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        setDeployedJobFileContentResponse setDeployedJobFileContent(setDeployedJobFileContentRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/setDeployedJobFileContentRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/setDeployedJobFileContentResponse")]
        System.Threading.Tasks.Task<setDeployedJobFileContentResponse> setDeployedJobFileContentAsync(setDeployedJobFileContentRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (setDeployedJobFileMetaRequest) of message setDeployedJobFileMetaRequest does not match the default value (setDeployedJobFileMeta)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/setDeployedJobFileMetaRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/setDeployedJobFileMetaResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/setDeployedJobFileMeta/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        setDeployedJobFileMetaResponse setDeployedJobFileMeta(setDeployedJobFileMetaRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/setDeployedJobFileMetaRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/setDeployedJobFileMetaResponse")]
        System.Threading.Tasks.Task<setDeployedJobFileMetaResponse> setDeployedJobFileMetaAsync(setDeployedJobFileMetaRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (deleteDeployedJobFileRequest) of message deleteDeployedJobFileRequest does not match the default value (deleteDeployedJobFile)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/deleteDeployedJobFileRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/deleteDeployedJobFileResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/deleteDeployedJobFile/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        deleteDeployedJobFileResponse deleteDeployedJobFile(deleteDeployedJobFileRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/deleteDeployedJobFileRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/deleteDeployedJobFileResponse")]
        System.Threading.Tasks.Task<deleteDeployedJobFileResponse> deleteDeployedJobFileAsync(deleteDeployedJobFileRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (isJobRepeatedRequest) of message isJobRepeatedRequest does not match the default value (isJobRepeated)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/isJobRepeatedRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/isJobRepeatedResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/isJobRepeated/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        isJobRepeatedResponse isJobRepeated(isJobRepeatedRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/isJobRepeatedRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/isJobRepeatedResponse")]
        System.Threading.Tasks.Task<isJobRepeatedResponse> isJobRepeatedAsync(isJobRepeatedRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (getDependentJobsRequest) of message getDependentJobsRequest does not match the default value (getDependentJobs)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getDependentJobsRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getDependentJobsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/getDependentJobs/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        getDependentJobsResponse getDependentJobs(getDependentJobsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getDependentJobsRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getDependentJobsResponse")]
        System.Threading.Tasks.Task<getDependentJobsResponse> getDependentJobsAsync(getDependentJobsRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (getDependencyItemRequest) of message getDependencyItemRequest does not match the default value (getDependencyItem)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getDependencyItemRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getDependencyItemResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/getDependencyItem/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        getDependencyItemResponse getDependencyItem(getDependencyItemRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getDependencyItemRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getDependencyItemResponse")]
        System.Threading.Tasks.Task<getDependencyItemResponse> getDependencyItemAsync(getDependencyItemRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (runJobRequest) of message runJobRequest does not match the default value (runJob)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/runJobRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/runJobResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/runJob/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        runJobResponse runJob(runJobRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/runJobRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/runJobResponse")]
        System.Threading.Tasks.Task<runJobResponse> runJobAsync(runJobRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (runJobAndGetRunNumberV2Request) of message runJobAndGetRunNumberV2Request does not match the default value (runJobAndGetRunNumberV2)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/runJobAndGetRunNumberV2Request", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/runJobAndGetRunNumberV2Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/runJobAndGetRunNumberV2/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        runJobAndGetRunNumberV2Response runJobAndGetRunNumberV2(runJobAndGetRunNumberV2Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/runJobAndGetRunNumberV2Request", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/runJobAndGetRunNumberV2Response")]
        System.Threading.Tasks.Task<runJobAndGetRunNumberV2Response> runJobAndGetRunNumberV2Async(runJobAndGetRunNumberV2Request request);
        
        // CODEGEN: Generating message contract since the wrapper name (runJobAndGetRunNumberRequest) of message runJobAndGetRunNumberRequest does not match the default value (runJobAndGetRunNumber)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/runJobAndGetRunNumberRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/runJobAndGetRunNumberResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/runJobAndGetRunNumber/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        runJobAndGetRunNumberResponse runJobAndGetRunNumber(runJobAndGetRunNumberRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/runJobAndGetRunNumberRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/runJobAndGetRunNumberResponse")]
        System.Threading.Tasks.Task<runJobAndGetRunNumberResponse> runJobAndGetRunNumberAsync(runJobAndGetRunNumberRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (runJobAndGetRunNumberSlaveRequest) of message runJobAndGetRunNumberSlaveRequest does not match the default value (runJobAndGetRunNumberSlave)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/runJobAndGetRunNumberSlaveRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/runJobAndGetRunNumberSlaveResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/runJobAndGetRunNumberSlave/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        runJobAndGetRunNumberSlaveResponse runJobAndGetRunNumberSlave(runJobAndGetRunNumberSlaveRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/runJobAndGetRunNumberSlaveRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/runJobAndGetRunNumberSlaveResponse")]
        System.Threading.Tasks.Task<runJobAndGetRunNumberSlaveResponse> runJobAndGetRunNumberSlaveAsync(runJobAndGetRunNumberSlaveRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (haltBatchRequest) of message haltBatchRequest does not match the default value (haltBatch)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/haltBatchRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/haltBatchResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/haltBatch/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        haltBatchResponse haltBatch(haltBatchRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/haltBatchRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/haltBatchResponse")]
        System.Threading.Tasks.Task<haltBatchResponse> haltBatchAsync(haltBatchRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (isBatchRunningRequest) of message isBatchRunningRequest does not match the default value (isBatchRunning)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/isBatchRunningRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/isBatchRunningResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/isBatchRunning/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        isBatchRunningResponse isBatchRunning(isBatchRunningRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/isBatchRunningRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/isBatchRunningResponse")]
        System.Threading.Tasks.Task<isBatchRunningResponse> isBatchRunningAsync(isBatchRunningRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (connectionExistsRequest) of message connectionExistsRequest does not match the default value (connectionExists)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/connectionExistsRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/connectionExistsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/connectionExists/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        connectionExistsResponse connectionExists(connectionExistsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/connectionExistsRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/connectionExistsResponse")]
        System.Threading.Tasks.Task<connectionExistsResponse> connectionExistsAsync(connectionExistsRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (getControlTestMetaRequest) of message getControlTestMetaRequest does not match the default value (getControlTestMeta)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getControlTestMetaRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getControlTestMetaResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/getControlTestMeta/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        getControlTestMetaResponse getControlTestMeta(getControlTestMetaRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getControlTestMetaRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getControlTestMetaResponse")]
        System.Threading.Tasks.Task<getControlTestMetaResponse> getControlTestMetaAsync(getControlTestMetaRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (deployControlTestRequest) of message deployControlTestRequest does not match the default value (deployControlTest)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/deployControlTestRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/deployControlTestResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/deployControlTest/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        deployControlTestResponse deployControlTest(deployControlTestRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/deployControlTestRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/deployControlTestResponse")]
        System.Threading.Tasks.Task<deployControlTestResponse> deployControlTestAsync(deployControlTestRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (clientTestRequest) of message clientTestRequest does not match the default value (clientTest)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/clientTestRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/clientTestResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        clientTestResponse clientTest(clientTestRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/clientTestRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/clientTestResponse")]
        System.Threading.Tasks.Task<clientTestResponse> clientTestAsync(clientTestRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (getMaestroLibraryFileNamesRequest) of message getMaestroLibraryFileNamesRequest does not match the default value (getMaestroLibraryFileNames)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getMaestroLibraryFileNamesRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getMaestroLibraryFileNamesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/getMaestroLibraryFileNames/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        getMaestroLibraryFileNamesResponse getMaestroLibraryFileNames(getMaestroLibraryFileNamesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getMaestroLibraryFileNamesRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getMaestroLibraryFileNamesResponse")]
        System.Threading.Tasks.Task<getMaestroLibraryFileNamesResponse> getMaestroLibraryFileNamesAsync(getMaestroLibraryFileNamesRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (getMaestrJdbcFileRequest) of message getMaestrJdbcFileRequest does not match the default value (getMaestrJdbcFile)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getMaestrJdbcFileRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getMaestrJdbcFileResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/getMaestrJdbcFile/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        getMaestrJdbcFileResponse getMaestrJdbcFile(getMaestrJdbcFileRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getMaestrJdbcFileRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getMaestrJdbcFileResponse")]
        System.Threading.Tasks.Task<getMaestrJdbcFileResponse> getMaestrJdbcFileAsync(getMaestrJdbcFileRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (getMaestroResultSetRequest) of message getMaestroResultSetRequest does not match the default value (getMaestroResultSet)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getMaestroResultSetRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getMaestroResultSetResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/getMaestroResultSet/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        getMaestroResultSetResponse getMaestroResultSet(getMaestroResultSetRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getMaestroResultSetRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getMaestroResultSetResponse")]
        System.Threading.Tasks.Task<getMaestroResultSetResponse> getMaestroResultSetAsync(getMaestroResultSetRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (META_ONSTAGE_GET_JDBC_AGENTRequest) of message META_ONSTAGE_GET_JDBC_AGENTRequest does not match the default value (META_ONSTAGE_GET_JDBC_AGENT)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/META_ONSTAGE_GET_JDBC_AGENTRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/META_ONSTAGE_GET_JDBC_AGENTResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/META_ONSTAGE_GET_JDBC_AGENT/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        META_ONSTAGE_GET_JDBC_AGENTResponse META_ONSTAGE_GET_JDBC_AGENT(META_ONSTAGE_GET_JDBC_AGENTRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/META_ONSTAGE_GET_JDBC_AGENTRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/META_ONSTAGE_GET_JDBC_AGENTResponse")]
        System.Threading.Tasks.Task<META_ONSTAGE_GET_JDBC_AGENTResponse> META_ONSTAGE_GET_JDBC_AGENTAsync(META_ONSTAGE_GET_JDBC_AGENTRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (CONTROL_SYNC_CONNECTIONRequest) of message CONTROL_SYNC_CONNECTIONRequest does not match the default value (CONTROL_SYNC_CONNECTION)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/CONTROL_SYNC_CONNECTIONRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/CONTROL_SYNC_CONNECTIONResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/CONTROL_SYNC_CONNECTION/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        CONTROL_SYNC_CONNECTIONResponse CONTROL_SYNC_CONNECTION(CONTROL_SYNC_CONNECTIONRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/CONTROL_SYNC_CONNECTIONRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/CONTROL_SYNC_CONNECTIONResponse")]
        System.Threading.Tasks.Task<CONTROL_SYNC_CONNECTIONResponse> CONTROL_SYNC_CONNECTIONAsync(CONTROL_SYNC_CONNECTIONRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GET_SYNC_VERSION_COUNTERRequest) of message GET_SYNC_VERSION_COUNTERRequest does not match the default value (GET_SYNC_VERSION_COUNTER)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/GET_SYNC_VERSION_COUNTERRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/GET_SYNC_VERSION_COUNTERResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/GET_SYNC_VERSION_COUNTER/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        GET_SYNC_VERSION_COUNTERResponse GET_SYNC_VERSION_COUNTER(GET_SYNC_VERSION_COUNTERRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/GET_SYNC_VERSION_COUNTERRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/GET_SYNC_VERSION_COUNTERResponse")]
        System.Threading.Tasks.Task<GET_SYNC_VERSION_COUNTERResponse> GET_SYNC_VERSION_COUNTERAsync(GET_SYNC_VERSION_COUNTERRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (dbLogInfoFileRequest) of message dbLogInfoFileRequest does not match the default value (dbLogInfoFile)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/dbLogInfoFileRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/dbLogInfoFileResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        dbLogInfoFileResponse dbLogInfoFile(dbLogInfoFileRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/dbLogInfoFileRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/dbLogInfoFileResponse")]
        System.Threading.Tasks.Task<dbLogInfoFileResponse> dbLogInfoFileAsync(dbLogInfoFileRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (dbLogInfoSQLRequest) of message dbLogInfoSQLRequest does not match the default value (dbLogInfoSQL)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/dbLogInfoSQLRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/dbLogInfoSQLResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        dbLogInfoSQLResponse dbLogInfoSQL(dbLogInfoSQLRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/dbLogInfoSQLRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/dbLogInfoSQLResponse")]
        System.Threading.Tasks.Task<dbLogInfoSQLResponse> dbLogInfoSQLAsync(dbLogInfoSQLRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (dbLogInfoSQLFileRequest) of message dbLogInfoSQLFileRequest does not match the default value (dbLogInfoSQLFile)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/dbLogInfoSQLFileRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/dbLogInfoSQLFileResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        dbLogInfoSQLFileResponse dbLogInfoSQLFile(dbLogInfoSQLFileRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/dbLogInfoSQLFileRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/dbLogInfoSQLFileResponse")]
        System.Threading.Tasks.Task<dbLogInfoSQLFileResponse> dbLogInfoSQLFileAsync(dbLogInfoSQLFileRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (dbLogErrorRequest) of message dbLogErrorRequest does not match the default value (dbLogError)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/dbLogErrorRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/dbLogErrorResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        dbLogErrorResponse dbLogError(dbLogErrorRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/dbLogErrorRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/dbLogErrorResponse")]
        System.Threading.Tasks.Task<dbLogErrorResponse> dbLogErrorAsync(dbLogErrorRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (WRITE_DATA_UNCOMPRESSEDRequest) of message WRITE_DATA_UNCOMPRESSEDRequest does not match the default value (WRITE_DATA_UNCOMPRESSED)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/WRITE_DATA_UNCOMPRESSEDRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/WRITE_DATA_UNCOMPRESSEDResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/WRITE_DATA_UNCOMPRESSED/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        WRITE_DATA_UNCOMPRESSEDResponse WRITE_DATA_UNCOMPRESSED(WRITE_DATA_UNCOMPRESSEDRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/WRITE_DATA_UNCOMPRESSEDRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/WRITE_DATA_UNCOMPRESSEDResponse")]
        System.Threading.Tasks.Task<WRITE_DATA_UNCOMPRESSEDResponse> WRITE_DATA_UNCOMPRESSEDAsync(WRITE_DATA_UNCOMPRESSEDRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (WRITE_DATA_UNCOMPRESSED_OVERWRITERequest) of message WRITE_DATA_UNCOMPRESSED_OVERWRITERequest does not match the default value (WRITE_DATA_UNCOMPRESSED_OVERWRITE)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/WRITE_DATA_UNCOMPRESSED_OVERWRITERequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/WRITE_DATA_UNCOMPRESSED_OVERWRITEResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/WRITE_DATA_UNCOMPRESSED_OVERWRITE/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        WRITE_DATA_UNCOMPRESSED_OVERWRITEResponse WRITE_DATA_UNCOMPRESSED_OVERWRITE(WRITE_DATA_UNCOMPRESSED_OVERWRITERequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/WRITE_DATA_UNCOMPRESSED_OVERWRITERequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/WRITE_DATA_UNCOMPRESSED_OVERWRITEResponse")]
        System.Threading.Tasks.Task<WRITE_DATA_UNCOMPRESSED_OVERWRITEResponse> WRITE_DATA_UNCOMPRESSED_OVERWRITEAsync(WRITE_DATA_UNCOMPRESSED_OVERWRITERequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (WRITE_DATA_UNCOMPRESSED_APPENDRequest) of message WRITE_DATA_UNCOMPRESSED_APPENDRequest does not match the default value (WRITE_DATA_UNCOMPRESSED_APPEND)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/WRITE_DATA_UNCOMPRESSED_APPENDRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/WRITE_DATA_UNCOMPRESSED_APPENDResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/WRITE_DATA_UNCOMPRESSED_APPEND/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        WRITE_DATA_UNCOMPRESSED_APPENDResponse WRITE_DATA_UNCOMPRESSED_APPEND(WRITE_DATA_UNCOMPRESSED_APPENDRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/WRITE_DATA_UNCOMPRESSED_APPENDRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/WRITE_DATA_UNCOMPRESSED_APPENDResponse")]
        System.Threading.Tasks.Task<WRITE_DATA_UNCOMPRESSED_APPENDResponse> WRITE_DATA_UNCOMPRESSED_APPENDAsync(WRITE_DATA_UNCOMPRESSED_APPENDRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (WRITE_DATA_UNCOMPRESSED_CLOSERequest) of message WRITE_DATA_UNCOMPRESSED_CLOSERequest does not match the default value (WRITE_DATA_UNCOMPRESSED_CLOSE)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/WRITE_DATA_UNCOMPRESSED_CLOSERequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/WRITE_DATA_UNCOMPRESSED_CLOSEResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/WRITE_DATA_UNCOMPRESSED_CLOSE/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        WRITE_DATA_UNCOMPRESSED_CLOSEResponse WRITE_DATA_UNCOMPRESSED_CLOSE(WRITE_DATA_UNCOMPRESSED_CLOSERequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/WRITE_DATA_UNCOMPRESSED_CLOSERequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/WRITE_DATA_UNCOMPRESSED_CLOSEResponse")]
        System.Threading.Tasks.Task<WRITE_DATA_UNCOMPRESSED_CLOSEResponse> WRITE_DATA_UNCOMPRESSED_CLOSEAsync(WRITE_DATA_UNCOMPRESSED_CLOSERequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (WRITE_DATA_COMPRESSEDRequest) of message WRITE_DATA_COMPRESSEDRequest does not match the default value (WRITE_DATA_COMPRESSED)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/WRITE_DATA_COMPRESSEDRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/WRITE_DATA_COMPRESSEDResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/WRITE_DATA_COMPRESSED/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        WRITE_DATA_COMPRESSEDResponse WRITE_DATA_COMPRESSED(WRITE_DATA_COMPRESSEDRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/WRITE_DATA_COMPRESSEDRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/WRITE_DATA_COMPRESSEDResponse")]
        System.Threading.Tasks.Task<WRITE_DATA_COMPRESSEDResponse> WRITE_DATA_COMPRESSEDAsync(WRITE_DATA_COMPRESSEDRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (setBatchWmHighRequest) of message setBatchWmHighRequest does not match the default value (setBatchWmHigh)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/setBatchWmHighRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/setBatchWmHighResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/setBatchWmHigh/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        setBatchWmHighResponse setBatchWmHigh(setBatchWmHighRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/setBatchWmHighRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/setBatchWmHighResponse")]
        System.Threading.Tasks.Task<setBatchWmHighResponse> setBatchWmHighAsync(setBatchWmHighRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (setBatchWmLowRequest) of message setBatchWmLowRequest does not match the default value (setBatchWmLow)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/setBatchWmLowRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/setBatchWmLowResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/setBatchWmLow/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        setBatchWmLowResponse setBatchWmLow(setBatchWmLowRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/setBatchWmLowRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/setBatchWmLowResponse")]
        System.Threading.Tasks.Task<setBatchWmLowResponse> setBatchWmLowAsync(setBatchWmLowRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (setJobWmHighRequest) of message setJobWmHighRequest does not match the default value (setJobWmHigh)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/setJobWmHighRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/setJobWmHighResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/setJobWmHigh/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        setJobWmHighResponse setJobWmHigh(setJobWmHighRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/setJobWmHighRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/setJobWmHighResponse")]
        System.Threading.Tasks.Task<setJobWmHighResponse> setJobWmHighAsync(setJobWmHighRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (setJobWmLowRequest) of message setJobWmLowRequest does not match the default value (setJobWmLow)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/setJobWmLowRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/setJobWmLowResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/setJobWmLow/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        setJobWmLowResponse setJobWmLow(setJobWmLowRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/setJobWmLowRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/setJobWmLowResponse")]
        System.Threading.Tasks.Task<setJobWmLowResponse> setJobWmLowAsync(setJobWmLowRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (getJdbcConnectionsRequest) of message getJdbcConnectionsRequest does not match the default value (getJdbcConnections)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getJdbcConnectionsRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getJdbcConnectionsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/getJdbcConnections/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        getJdbcConnectionsResponse getJdbcConnections(getJdbcConnectionsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getJdbcConnectionsRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getJdbcConnectionsResponse")]
        System.Threading.Tasks.Task<getJdbcConnectionsResponse> getJdbcConnectionsAsync(getJdbcConnectionsRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (getSSHConnectionsRequest) of message getSSHConnectionsRequest does not match the default value (getSSHConnections)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getSSHConnectionsRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getSSHConnectionsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/getSSHConnections/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        getSSHConnectionsResponse getSSHConnections(getSSHConnectionsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getSSHConnectionsRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getSSHConnectionsResponse")]
        System.Threading.Tasks.Task<getSSHConnectionsResponse> getSSHConnectionsAsync(getSSHConnectionsRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (getGeneralConnectionsRequest) of message getGeneralConnectionsRequest does not match the default value (getGeneralConnections)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getGeneralConnectionsRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getGeneralConnectionsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/getGeneralConnections/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        getGeneralConnectionsResponse getGeneralConnections(getGeneralConnectionsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getGeneralConnectionsRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getGeneralConnectionsResponse")]
        System.Threading.Tasks.Task<getGeneralConnectionsResponse> getGeneralConnectionsAsync(getGeneralConnectionsRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (ADMIN_SHOW_MPROCESSRequest) of message ADMIN_SHOW_MPROCESSRequest does not match the default value (ADMIN_SHOW_MPROCESS)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/ADMIN_SHOW_MPROCESSRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/ADMIN_SHOW_MPROCESSResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/ADMIN_SHOW_MPROCESS/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        ADMIN_SHOW_MPROCESSResponse ADMIN_SHOW_MPROCESS(ADMIN_SHOW_MPROCESSRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/ADMIN_SHOW_MPROCESSRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/ADMIN_SHOW_MPROCESSResponse")]
        System.Threading.Tasks.Task<ADMIN_SHOW_MPROCESSResponse> ADMIN_SHOW_MPROCESSAsync(ADMIN_SHOW_MPROCESSRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (ADMIN_KILL_MPROCESSRequest) of message ADMIN_KILL_MPROCESSRequest does not match the default value (ADMIN_KILL_MPROCESS)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/ADMIN_KILL_MPROCESSRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/ADMIN_KILL_MPROCESSResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/ADMIN_KILL_MPROCESS/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        ADMIN_KILL_MPROCESSResponse ADMIN_KILL_MPROCESS(ADMIN_KILL_MPROCESSRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/ADMIN_KILL_MPROCESSRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/ADMIN_KILL_MPROCESSResponse")]
        System.Threading.Tasks.Task<ADMIN_KILL_MPROCESSResponse> ADMIN_KILL_MPROCESSAsync(ADMIN_KILL_MPROCESSRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (ADMIN_SHOW_WEBSERVER_LOGRequest) of message ADMIN_SHOW_WEBSERVER_LOGRequest does not match the default value (ADMIN_SHOW_WEBSERVER_LOG)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/ADMIN_SHOW_WEBSERVER_LOGRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/ADMIN_SHOW_WEBSERVER_LOGResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/ADMIN_SHOW_WEBSERVER_LOG/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        ADMIN_SHOW_WEBSERVER_LOGResponse ADMIN_SHOW_WEBSERVER_LOG(ADMIN_SHOW_WEBSERVER_LOGRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/ADMIN_SHOW_WEBSERVER_LOGRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/ADMIN_SHOW_WEBSERVER_LOGResponse")]
        System.Threading.Tasks.Task<ADMIN_SHOW_WEBSERVER_LOGResponse> ADMIN_SHOW_WEBSERVER_LOGAsync(ADMIN_SHOW_WEBSERVER_LOGRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (getDeployedFileCheckSumListCSVRequest) of message getDeployedFileCheckSumListCSVRequest does not match the default value (getDeployedFileCheckSumListCSV)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getDeployedFileCheckSumListCSVRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getDeployedFileCheckSumListCSVResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/getDeployedFileCheckSumListCSV/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        getDeployedFileCheckSumListCSVResponse getDeployedFileCheckSumListCSV(getDeployedFileCheckSumListCSVRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getDeployedFileCheckSumListCSVRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getDeployedFileCheckSumListCSVResponse")]
        System.Threading.Tasks.Task<getDeployedFileCheckSumListCSVResponse> getDeployedFileCheckSumListCSVAsync(getDeployedFileCheckSumListCSVRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (isSyncRequiredRequest) of message isSyncRequiredRequest does not match the default value (isSyncRequired)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/isSyncRequiredRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/isSyncRequiredResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/isSyncRequired/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        isSyncRequiredResponse isSyncRequired(isSyncRequiredRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/isSyncRequiredRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/isSyncRequiredResponse")]
        System.Threading.Tasks.Task<isSyncRequiredResponse> isSyncRequiredAsync(isSyncRequiredRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (getDeployedFilesWatermarkRequest) of message getDeployedFilesWatermarkRequest does not match the default value (getDeployedFilesWatermark)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getDeployedFilesWatermarkRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getDeployedFilesWatermarkResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/getDeployedFilesWatermark/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        getDeployedFilesWatermarkResponse getDeployedFilesWatermark(getDeployedFilesWatermarkRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getDeployedFilesWatermarkRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getDeployedFilesWatermarkResponse")]
        System.Threading.Tasks.Task<getDeployedFilesWatermarkResponse> getDeployedFilesWatermarkAsync(getDeployedFilesWatermarkRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (getDeployedFilesWatermarkArrayRequest) of message getDeployedFilesWatermarkArrayRequest does not match the default value (getDeployedFilesWatermarkArray)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getDeployedFilesWatermarkArrayRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getDeployedFilesWatermarkArrayResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/getDeployedFilesWatermarkArray/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        getDeployedFilesWatermarkArrayResponse getDeployedFilesWatermarkArray(getDeployedFilesWatermarkArrayRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getDeployedFilesWatermarkArrayRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getDeployedFilesWatermarkArrayResponse")]
        System.Threading.Tasks.Task<getDeployedFilesWatermarkArrayResponse> getDeployedFilesWatermarkArrayAsync(getDeployedFilesWatermarkArrayRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (addRequestRequest) of message addRequestRequest does not match the default value (addRequest)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/addRequestRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/addRequestResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/addRequest/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        addRequestResponse addRequest(addRequestRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/addRequestRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/addRequestResponse")]
        System.Threading.Tasks.Task<addRequestResponse> addRequestAsync(addRequestRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (isResponseReadyRequest) of message isResponseReadyRequest does not match the default value (isResponseReady)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/isResponseReadyRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/isResponseReadyResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/isResponseReady/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        isResponseReadyResponse isResponseReady(isResponseReadyRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/isResponseReadyRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/isResponseReadyResponse")]
        System.Threading.Tasks.Task<isResponseReadyResponse> isResponseReadyAsync(isResponseReadyRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (isResponseReadyTimeoutRequest) of message isResponseReadyTimeoutRequest does not match the default value (isResponseReadyTimeout)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/isResponseReadyTimeoutRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/isResponseReadyTimeoutResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/isResponseReadyTimeout/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        isResponseReadyTimeoutResponse isResponseReadyTimeout(isResponseReadyTimeoutRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/isResponseReadyTimeoutRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/isResponseReadyTimeoutResponse")]
        System.Threading.Tasks.Task<isResponseReadyTimeoutResponse> isResponseReadyTimeoutAsync(isResponseReadyTimeoutRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (getResponseCompressedRequest) of message getResponseCompressedRequest does not match the default value (getResponseCompressed)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getResponseCompressedRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getResponseCompressedResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/getResponseCompressed/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        getResponseCompressedResponse getResponseCompressed(getResponseCompressedRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getResponseCompressedRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getResponseCompressedResponse")]
        System.Threading.Tasks.Task<getResponseCompressedResponse> getResponseCompressedAsync(getResponseCompressedRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (getOnstageIntegratorColumnNamesFromFileTemplateRequest) of message getOnstageIntegratorColumnNamesFromFileTemplateRequest does not match the default value (getOnstageIntegratorColumnNamesFromFileTemplate)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getOnstageIntegratorColumnNamesFromFileTemplateRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getOnstageIntegratorColumnNamesFromFileTemplateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/getOnstageIntegratorColumnNamesFromFileTemplate/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        getOnstageIntegratorColumnNamesFromFileTemplateResponse getOnstageIntegratorColumnNamesFromFileTemplate(getOnstageIntegratorColumnNamesFromFileTemplateRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getOnstageIntegratorColumnNamesFromFileTemplateRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getOnstageIntegratorColumnNamesFromFileTemplateResponse")]
        System.Threading.Tasks.Task<getOnstageIntegratorColumnNamesFromFileTemplateResponse> getOnstageIntegratorColumnNamesFromFileTemplateAsync(getOnstageIntegratorColumnNamesFromFileTemplateRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (dGetPrimaryKeyColumnsRequest) of message dGetPrimaryKeyColumnsRequest does not match the default value (dGetPrimaryKeyColumns)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/dGetPrimaryKeyColumnsRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/dGetPrimaryKeyColumnsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/dGetPrimaryKeyColumns/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        dGetPrimaryKeyColumnsResponse dGetPrimaryKeyColumns(dGetPrimaryKeyColumnsRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/dGetPrimaryKeyColumnsRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/dGetPrimaryKeyColumnsResponse")]
        System.Threading.Tasks.Task<dGetPrimaryKeyColumnsResponse> dGetPrimaryKeyColumnsAsync(dGetPrimaryKeyColumnsRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (dGetForeignKeyColumnsRequest) of message dGetForeignKeyColumnsRequest does not match the default value (dGetForeignKeyColumns)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/dGetForeignKeyColumnsRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/dGetForeignKeyColumnsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/dGetForeignKeyColumns/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        dGetForeignKeyColumnsResponse dGetForeignKeyColumns(dGetForeignKeyColumnsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/dGetForeignKeyColumnsRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/dGetForeignKeyColumnsResponse")]
        System.Threading.Tasks.Task<dGetForeignKeyColumnsResponse> dGetForeignKeyColumnsAsync(dGetForeignKeyColumnsRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (dGetDistributeColumnsRequest) of message dGetDistributeColumnsRequest does not match the default value (dGetDistributeColumns)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/dGetDistributeColumnsRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/dGetDistributeColumnsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/dGetDistributeColumns/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        dGetDistributeColumnsResponse dGetDistributeColumns(dGetDistributeColumnsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/dGetDistributeColumnsRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/dGetDistributeColumnsResponse")]
        System.Threading.Tasks.Task<dGetDistributeColumnsResponse> dGetDistributeColumnsAsync(dGetDistributeColumnsRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (dGetIndexColumnsRequest) of message dGetIndexColumnsRequest does not match the default value (dGetIndexColumns)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/dGetIndexColumnsRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/dGetIndexColumnsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/dGetIndexColumns/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        dGetIndexColumnsResponse dGetIndexColumns(dGetIndexColumnsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/dGetIndexColumnsRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/dGetIndexColumnsResponse")]
        System.Threading.Tasks.Task<dGetIndexColumnsResponse> dGetIndexColumnsAsync(dGetIndexColumnsRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (dGetSortColumnsRequest) of message dGetSortColumnsRequest does not match the default value (dGetSortColumns)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/dGetSortColumnsRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/dGetSortColumnsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/dGetSortColumns/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        dGetSortColumnsResponse dGetSortColumns(dGetSortColumnsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/dGetSortColumnsRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/dGetSortColumnsResponse")]
        System.Threading.Tasks.Task<dGetSortColumnsResponse> dGetSortColumnsAsync(dGetSortColumnsRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (dGetPseudoColumnsRequest) of message dGetPseudoColumnsRequest does not match the default value (dGetPseudoColumns)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/dGetPseudoColumnsRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/dGetPseudoColumnsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/dGetPseudoColumns/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        dGetPseudoColumnsResponse dGetPseudoColumns(dGetPseudoColumnsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/dGetPseudoColumnsRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/dGetPseudoColumnsResponse")]
        System.Threading.Tasks.Task<dGetPseudoColumnsResponse> dGetPseudoColumnsAsync(dGetPseudoColumnsRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (dGetUniqueRowCountRequest) of message dGetUniqueRowCountRequest does not match the default value (dGetUniqueRowCount)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/dGetUniqueRowCountRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/dGetUniqueRowCountResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/dGetUniqueRowCount/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        dGetUniqueRowCountResponse dGetUniqueRowCount(dGetUniqueRowCountRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/dGetUniqueRowCountRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/dGetUniqueRowCountResponse")]
        System.Threading.Tasks.Task<dGetUniqueRowCountResponse> dGetUniqueRowCountAsync(dGetUniqueRowCountRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (dGetPreviewQueryRequest) of message dGetPreviewQueryRequest does not match the default value (dGetPreviewQuery)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/dGetPreviewQueryRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/dGetPreviewQueryResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/dGetPreviewQuery/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        dGetPreviewQueryResponse dGetPreviewQuery(dGetPreviewQueryRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/dGetPreviewQueryRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/dGetPreviewQueryResponse")]
        System.Threading.Tasks.Task<dGetPreviewQueryResponse> dGetPreviewQueryAsync(dGetPreviewQueryRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (dGetLimitWhereConditionRequest) of message dGetLimitWhereConditionRequest does not match the default value (dGetLimitWhereCondition)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/dGetLimitWhereConditionRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/dGetLimitWhereConditionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/dGetLimitWhereCondition/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        dGetLimitWhereConditionResponse dGetLimitWhereCondition(dGetLimitWhereConditionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/dGetLimitWhereConditionRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/dGetLimitWhereConditionResponse")]
        System.Threading.Tasks.Task<dGetLimitWhereConditionResponse> dGetLimitWhereConditionAsync(dGetLimitWhereConditionRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (getProperAttributeNameLowerListRequest) of message getProperAttributeNameLowerListRequest does not match the default value (getProperAttributeNameLowerList)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getProperAttributeNameLowerListRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getProperAttributeNameLowerListResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/getProperAttributeNameLowerList/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        getProperAttributeNameLowerListResponse getProperAttributeNameLowerList(getProperAttributeNameLowerListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getProperAttributeNameLowerListRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getProperAttributeNameLowerListResponse")]
        System.Threading.Tasks.Task<getProperAttributeNameLowerListResponse> getProperAttributeNameLowerListAsync(getProperAttributeNameLowerListRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (getProperAttributeNameLowerCSVRequest) of message getProperAttributeNameLowerCSVRequest does not match the default value (getProperAttributeNameLowerCSV)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getProperAttributeNameLowerCSVRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getProperAttributeNameLowerCSVResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/getProperAttributeNameLowerCSV/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        getProperAttributeNameLowerCSVResponse getProperAttributeNameLowerCSV(getProperAttributeNameLowerCSVRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getProperAttributeNameLowerCSVRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getProperAttributeNameLowerCSVResponse")]
        System.Threading.Tasks.Task<getProperAttributeNameLowerCSVResponse> getProperAttributeNameLowerCSVAsync(getProperAttributeNameLowerCSVRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (getProperAttributeNameLowerRequest) of message getProperAttributeNameLowerRequest does not match the default value (getProperAttributeNameLower)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getProperAttributeNameLowerRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getProperAttributeNameLowerResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/getProperAttributeNameLower/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        getProperAttributeNameLowerResponse getProperAttributeNameLower(getProperAttributeNameLowerRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getProperAttributeNameLowerRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getProperAttributeNameLowerResponse")]
        System.Threading.Tasks.Task<getProperAttributeNameLowerResponse> getProperAttributeNameLowerAsync(getProperAttributeNameLowerRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (getConfigFileContentRequest) of message getConfigFileContentRequest does not match the default value (getConfigFileContent)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getConfigFileContentRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getConfigFileContentResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/getConfigFileContent/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        getConfigFileContentResponse getConfigFileContent(getConfigFileContentRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getConfigFileContentRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getConfigFileContentResponse")]
        System.Threading.Tasks.Task<getConfigFileContentResponse> getConfigFileContentAsync(getConfigFileContentRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (minerGetFileContentRequest) of message minerGetFileContentRequest does not match the default value (minerGetFileContent)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/minerGetFileContentRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/minerGetFileContentResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/minerGetFileContent/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        minerGetFileContentResponse minerGetFileContent(minerGetFileContentRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/minerGetFileContentRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/minerGetFileContentResponse")]
        System.Threading.Tasks.Task<minerGetFileContentResponse> minerGetFileContentAsync(minerGetFileContentRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (sleep60SecondsRequest) of message sleep60SecondsRequest does not match the default value (sleep60Seconds)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/sleep60SecondsRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/sleep60SecondsResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        sleep60SecondsResponse sleep60Seconds(sleep60SecondsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/sleep60SecondsRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/sleep60SecondsResponse")]
        System.Threading.Tasks.Task<sleep60SecondsResponse> sleep60SecondsAsync(sleep60SecondsRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (setMaestroLicenseRequest) of message setMaestroLicenseRequest does not match the default value (setMaestroLicense)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/setMaestroLicenseRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/setMaestroLicenseResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        setMaestroLicenseResponse setMaestroLicense(setMaestroLicenseRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/setMaestroLicenseRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/setMaestroLicenseResponse")]
        System.Threading.Tasks.Task<setMaestroLicenseResponse> setMaestroLicenseAsync(setMaestroLicenseRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (getMaestroLicenseRequest) of message getMaestroLicenseRequest does not match the default value (getMaestroLicense)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getMaestroLicenseRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getMaestroLicenseResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/getMaestroLicense/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        getMaestroLicenseResponse getMaestroLicense(getMaestroLicenseRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getMaestroLicenseRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getMaestroLicenseResponse")]
        System.Threading.Tasks.Task<getMaestroLicenseResponse> getMaestroLicenseAsync(getMaestroLicenseRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (createDQGroupRequest) of message createDQGroupRequest does not match the default value (createDQGroup)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/createDQGroupRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/createDQGroupResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/createDQGroup/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        createDQGroupResponse createDQGroup(createDQGroupRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/createDQGroupRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/createDQGroupResponse")]
        System.Threading.Tasks.Task<createDQGroupResponse> createDQGroupAsync(createDQGroupRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (modifyDQGroupRequest) of message modifyDQGroupRequest does not match the default value (modifyDQGroup)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/modifyDQGroupRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/modifyDQGroupResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/modifyDQGroup/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        modifyDQGroupResponse modifyDQGroup(modifyDQGroupRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/modifyDQGroupRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/modifyDQGroupResponse")]
        System.Threading.Tasks.Task<modifyDQGroupResponse> modifyDQGroupAsync(modifyDQGroupRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (dGetColumnsMetricsRequest) of message dGetColumnsMetricsRequest does not match the default value (dGetColumnsMetrics)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/dGetColumnsMetricsRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/dGetColumnsMetricsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/dGetColumnsMetrics/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        dGetColumnsMetricsResponse dGetColumnsMetrics(dGetColumnsMetricsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/dGetColumnsMetricsRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/dGetColumnsMetricsResponse")]
        System.Threading.Tasks.Task<dGetColumnsMetricsResponse> dGetColumnsMetricsAsync(dGetColumnsMetricsRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (upsertDQDefinitionRequest) of message upsertDQDefinitionRequest does not match the default value (upsertDQDefinition)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/upsertDQDefinitionRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/upsertDQDefinitionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/upsertDQDefinition/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        upsertDQDefinitionResponse upsertDQDefinition(upsertDQDefinitionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/upsertDQDefinitionRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/upsertDQDefinitionResponse")]
        System.Threading.Tasks.Task<upsertDQDefinitionResponse> upsertDQDefinitionAsync(upsertDQDefinitionRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (getAuditDataInsertStatementsRequest) of message getAuditDataInsertStatementsRequest does not match the default value (getAuditDataInsertStatements)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getAuditDataInsertStatementsRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getAuditDataInsertStatementsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/getAuditDataInsertStatements/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        getAuditDataInsertStatementsResponse getAuditDataInsertStatements(getAuditDataInsertStatementsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getAuditDataInsertStatementsRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getAuditDataInsertStatementsResponse")]
        System.Threading.Tasks.Task<getAuditDataInsertStatementsResponse> getAuditDataInsertStatementsAsync(getAuditDataInsertStatementsRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (isAdminRequest) of message isAdminRequest does not match the default value (isAdmin)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/isAdminRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/isAdminResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/isAdmin/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        isAdminResponse isAdmin(isAdminRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/isAdminRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/isAdminResponse")]
        System.Threading.Tasks.Task<isAdminResponse> isAdminAsync(isAdminRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (deployRequest) of message deployRequest does not match the default value (deploy)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/deployRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/deployResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/deploy/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        deployResponse deploy(deployRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/deployRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/deployResponse")]
        System.Threading.Tasks.Task<deployResponse> deployAsync(deployRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (fileExistsRequest) of message fileExistsRequest does not match the default value (fileExists)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/fileExistsRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/fileExistsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/fileExists/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        fileExistsResponse fileExists(fileExistsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/fileExistsRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/fileExistsResponse")]
        System.Threading.Tasks.Task<fileExistsResponse> fileExistsAsync(fileExistsRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (getLogFileRequest) of message getLogFileRequest does not match the default value (getLogFile)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getLogFileRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getLogFileResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/getLogFile/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        getLogFileResponse getLogFile(getLogFileRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getLogFileRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getLogFileResponse")]
        System.Threading.Tasks.Task<getLogFileResponse> getLogFileAsync(getLogFileRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (getIntegratorConfigJsonRequest) of message getIntegratorConfigJsonRequest does not match the default value (getIntegratorConfigJson)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getIntegratorConfigJsonRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getIntegratorConfigJsonResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/getIntegratorConfigJson/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        getIntegratorConfigJsonResponse getIntegratorConfigJson(getIntegratorConfigJsonRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getIntegratorConfigJsonRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getIntegratorConfigJsonResponse")]
        System.Threading.Tasks.Task<getIntegratorConfigJsonResponse> getIntegratorConfigJsonAsync(getIntegratorConfigJsonRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (setIntegratorConfigJsonRequest) of message setIntegratorConfigJsonRequest does not match the default value (setIntegratorConfigJson)
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/setIntegratorConfigJsonRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/setIntegratorConfigJsonResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/setIntegratorConfigJson/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        setIntegratorConfigJsonResponse setIntegratorConfigJson(setIntegratorConfigJsonRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/setIntegratorConfigJsonRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/setIntegratorConfigJsonResponse")]
        System.Threading.Tasks.Task<setIntegratorConfigJsonResponse> setIntegratorConfigJsonAsync(setIntegratorConfigJsonRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getLineageGraphUrlRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getLineageGraphUrlResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://provider.messaging.maestro.org/MaestroMeta/getLineageGraphUrl/Fault/Exception", Name="Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        getLineageGraphUrlResponse getLineageGraphUrl(getLineageGraphUrlRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://provider.messaging.maestro.org/MaestroMeta/getLineageGraphUrlRequest", ReplyAction="http://provider.messaging.maestro.org/MaestroMeta/getLineageGraphUrlResponse")]
        System.Threading.Tasks.Task<getLineageGraphUrlResponse> getLineageGraphUrlAsync(getLineageGraphUrlRequest request);
    }
}

#pragma warning restore 1591
