namespace MaestroRPC
{
    // NOTE: Generated code may require at least .NET Framework 4.5 or .NET Core/Standard 2.0.
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class MaestroMetaClient : System.ServiceModel.ClientBase<MaestroMeta>, MaestroMeta
    {

        /// <summary>
        /// Implement this partial method to configure the service endpoint.
        /// </summary>
        /// <param name="serviceEndpoint">The endpoint to configure</param>
        /// <param name="clientCredentials">The client credentials</param>
        static partial void ConfigureEndpoint(System.ServiceModel.Description.ServiceEndpoint serviceEndpoint, System.ServiceModel.Description.ClientCredentials clientCredentials);

        public MaestroMetaClient() :
                base(MaestroMetaClient.GetDefaultBinding(), MaestroMetaClient.GetDefaultEndpointAddress())
        {
            this.Endpoint.Name = EndpointConfiguration.MaestroMetaPort.ToString();
            ConfigureEndpoint(this.Endpoint, this.ClientCredentials);
        }

        public MaestroMetaClient(EndpointConfiguration endpointConfiguration) :
                base(MaestroMetaClient.GetBindingForEndpoint(endpointConfiguration), MaestroMetaClient.GetEndpointAddress(endpointConfiguration))
        {
            this.Endpoint.Name = endpointConfiguration.ToString();
            ConfigureEndpoint(this.Endpoint, this.ClientCredentials);
        }

        public MaestroMetaClient(EndpointConfiguration endpointConfiguration, string remoteAddress) :
                base(MaestroMetaClient.GetBindingForEndpoint(endpointConfiguration), new System.ServiceModel.EndpointAddress(remoteAddress))
        {
            this.Endpoint.Name = endpointConfiguration.ToString();
            ConfigureEndpoint(this.Endpoint, this.ClientCredentials);
        }

        public MaestroMetaClient(EndpointConfiguration endpointConfiguration, System.ServiceModel.EndpointAddress remoteAddress) :
                base(MaestroMetaClient.GetBindingForEndpoint(endpointConfiguration), remoteAddress)
        {
            this.Endpoint.Name = endpointConfiguration.ToString();
            ConfigureEndpoint(this.Endpoint, this.ClientCredentials);
        }

        public MaestroMetaClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
                base(binding, remoteAddress)
        {
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getJdbcDriversResponse MaestroMeta.getJdbcDrivers(getJdbcDriversRequest request)
        {
            return base.Channel.getJdbcDrivers(request);
        }

        public string[] getJdbcDrivers(string arg0, string arg1)
        {
            getJdbcDriversRequest inValue = new getJdbcDriversRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            getJdbcDriversResponse retVal = ((MaestroMeta)(this)).getJdbcDrivers(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getJdbcDriversResponse> MaestroMeta.getJdbcDriversAsync(getJdbcDriversRequest request)
        {
            return base.Channel.getJdbcDriversAsync(request);
        }

        public System.Threading.Tasks.Task<getJdbcDriversResponse> getJdbcDriversAsync(string arg0, string arg1)
        {
            getJdbcDriversRequest inValue = new getJdbcDriversRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            return ((MaestroMeta)(this)).getJdbcDriversAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getAbcQueryResultResponse MaestroMeta.getAbcQueryResult(getAbcQueryResultRequest request)
        {
            return base.Channel.getAbcQueryResult(request);
        }

        public string getAbcQueryResult(string arg0, string arg1, string arg2)
        {
            getAbcQueryResultRequest inValue = new getAbcQueryResultRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            getAbcQueryResultResponse retVal = ((MaestroMeta)(this)).getAbcQueryResult(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getAbcQueryResultResponse> MaestroMeta.getAbcQueryResultAsync(getAbcQueryResultRequest request)
        {
            return base.Channel.getAbcQueryResultAsync(request);
        }

        public System.Threading.Tasks.Task<getAbcQueryResultResponse> getAbcQueryResultAsync(string arg0, string arg1, string arg2)
        {
            getAbcQueryResultRequest inValue = new getAbcQueryResultRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            return ((MaestroMeta)(this)).getAbcQueryResultAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        executeAbcQueryResponse MaestroMeta.executeAbcQuery(executeAbcQueryRequest request)
        {
            return base.Channel.executeAbcQuery(request);
        }

        public long executeAbcQuery(string arg0, string arg1, string arg2)
        {
            executeAbcQueryRequest inValue = new executeAbcQueryRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            executeAbcQueryResponse retVal = ((MaestroMeta)(this)).executeAbcQuery(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<executeAbcQueryResponse> MaestroMeta.executeAbcQueryAsync(executeAbcQueryRequest request)
        {
            return base.Channel.executeAbcQueryAsync(request);
        }

        public System.Threading.Tasks.Task<executeAbcQueryResponse> executeAbcQueryAsync(string arg0, string arg1, string arg2)
        {
            executeAbcQueryRequest inValue = new executeAbcQueryRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            return ((MaestroMeta)(this)).executeAbcQueryAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        executeJdbcQueryResponse MaestroMeta.executeJdbcQuery(executeJdbcQueryRequest request)
        {
            return base.Channel.executeJdbcQuery(request);
        }

        public bool executeJdbcQuery(string arg0, string arg1, string arg2, string arg3, string arg4)
        {
            executeJdbcQueryRequest inValue = new executeJdbcQueryRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            inValue.arg4 = arg4;
            executeJdbcQueryResponse retVal = ((MaestroMeta)(this)).executeJdbcQuery(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<executeJdbcQueryResponse> MaestroMeta.executeJdbcQueryAsync(executeJdbcQueryRequest request)
        {
            return base.Channel.executeJdbcQueryAsync(request);
        }

        public System.Threading.Tasks.Task<executeJdbcQueryResponse> executeJdbcQueryAsync(string arg0, string arg1, string arg2, string arg3, string arg4)
        {
            executeJdbcQueryRequest inValue = new executeJdbcQueryRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            inValue.arg4 = arg4;
            return ((MaestroMeta)(this)).executeJdbcQueryAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getJdbcJarFileNamesResponse MaestroMeta.getJdbcJarFileNames(getJdbcJarFileNamesRequest request)
        {
            return base.Channel.getJdbcJarFileNames(request);
        }

        public string[] getJdbcJarFileNames(string arg0, string arg1)
        {
            getJdbcJarFileNamesRequest inValue = new getJdbcJarFileNamesRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            getJdbcJarFileNamesResponse retVal = ((MaestroMeta)(this)).getJdbcJarFileNames(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getJdbcJarFileNamesResponse> MaestroMeta.getJdbcJarFileNamesAsync(getJdbcJarFileNamesRequest request)
        {
            return base.Channel.getJdbcJarFileNamesAsync(request);
        }

        public System.Threading.Tasks.Task<getJdbcJarFileNamesResponse> getJdbcJarFileNamesAsync(string arg0, string arg1)
        {
            getJdbcJarFileNamesRequest inValue = new getJdbcJarFileNamesRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            return ((MaestroMeta)(this)).getJdbcJarFileNamesAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        jdbcConnectionTestResponse MaestroMeta.jdbcConnectionTest(jdbcConnectionTestRequest request)
        {
            return base.Channel.jdbcConnectionTest(request);
        }

        public bool jdbcConnectionTest(string arg0, string arg1, string arg2)
        {
            jdbcConnectionTestRequest inValue = new jdbcConnectionTestRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            jdbcConnectionTestResponse retVal = ((MaestroMeta)(this)).jdbcConnectionTest(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<jdbcConnectionTestResponse> MaestroMeta.jdbcConnectionTestAsync(jdbcConnectionTestRequest request)
        {
            return base.Channel.jdbcConnectionTestAsync(request);
        }

        public System.Threading.Tasks.Task<jdbcConnectionTestResponse> jdbcConnectionTestAsync(string arg0, string arg1, string arg2)
        {
            jdbcConnectionTestRequest inValue = new jdbcConnectionTestRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            return ((MaestroMeta)(this)).jdbcConnectionTestAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getMppCatalogNamesResponse MaestroMeta.getMppCatalogNames(getMppCatalogNamesRequest request)
        {
            return base.Channel.getMppCatalogNames(request);
        }

        public string[] getMppCatalogNames(string arg0, string arg1, string arg2, string arg3)
        {
            getMppCatalogNamesRequest inValue = new getMppCatalogNamesRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            getMppCatalogNamesResponse retVal = ((MaestroMeta)(this)).getMppCatalogNames(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getMppCatalogNamesResponse> MaestroMeta.getMppCatalogNamesAsync(getMppCatalogNamesRequest request)
        {
            return base.Channel.getMppCatalogNamesAsync(request);
        }

        public System.Threading.Tasks.Task<getMppCatalogNamesResponse> getMppCatalogNamesAsync(string arg0, string arg1, string arg2, string arg3)
        {
            getMppCatalogNamesRequest inValue = new getMppCatalogNamesRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            return ((MaestroMeta)(this)).getMppCatalogNamesAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getOnstageCatalogNamesResponse MaestroMeta.getOnstageCatalogNames(getOnstageCatalogNamesRequest request)
        {
            return base.Channel.getOnstageCatalogNames(request);
        }

        public string[] getOnstageCatalogNames(string arg0, string arg1, string arg2)
        {
            getOnstageCatalogNamesRequest inValue = new getOnstageCatalogNamesRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            getOnstageCatalogNamesResponse retVal = ((MaestroMeta)(this)).getOnstageCatalogNames(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getOnstageCatalogNamesResponse> MaestroMeta.getOnstageCatalogNamesAsync(getOnstageCatalogNamesRequest request)
        {
            return base.Channel.getOnstageCatalogNamesAsync(request);
        }

        public System.Threading.Tasks.Task<getOnstageCatalogNamesResponse> getOnstageCatalogNamesAsync(string arg0, string arg1, string arg2)
        {
            getOnstageCatalogNamesRequest inValue = new getOnstageCatalogNamesRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            return ((MaestroMeta)(this)).getOnstageCatalogNamesAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getMppSchemaNamesResponse MaestroMeta.getMppSchemaNames(getMppSchemaNamesRequest request)
        {
            return base.Channel.getMppSchemaNames(request);
        }

        public string[] getMppSchemaNames(string arg0, string arg1, string arg2, string arg3, string arg4)
        {
            getMppSchemaNamesRequest inValue = new getMppSchemaNamesRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            inValue.arg4 = arg4;
            getMppSchemaNamesResponse retVal = ((MaestroMeta)(this)).getMppSchemaNames(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getMppSchemaNamesResponse> MaestroMeta.getMppSchemaNamesAsync(getMppSchemaNamesRequest request)
        {
            return base.Channel.getMppSchemaNamesAsync(request);
        }

        public System.Threading.Tasks.Task<getMppSchemaNamesResponse> getMppSchemaNamesAsync(string arg0, string arg1, string arg2, string arg3, string arg4)
        {
            getMppSchemaNamesRequest inValue = new getMppSchemaNamesRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            inValue.arg4 = arg4;
            return ((MaestroMeta)(this)).getMppSchemaNamesAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getOnstageSchemaNamesResponse MaestroMeta.getOnstageSchemaNames(getOnstageSchemaNamesRequest request)
        {
            return base.Channel.getOnstageSchemaNames(request);
        }

        public string[] getOnstageSchemaNames(string arg0, string arg1, string arg2, string arg3)
        {
            getOnstageSchemaNamesRequest inValue = new getOnstageSchemaNamesRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            getOnstageSchemaNamesResponse retVal = ((MaestroMeta)(this)).getOnstageSchemaNames(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getOnstageSchemaNamesResponse> MaestroMeta.getOnstageSchemaNamesAsync(getOnstageSchemaNamesRequest request)
        {
            return base.Channel.getOnstageSchemaNamesAsync(request);
        }

        public System.Threading.Tasks.Task<getOnstageSchemaNamesResponse> getOnstageSchemaNamesAsync(string arg0, string arg1, string arg2, string arg3)
        {
            getOnstageSchemaNamesRequest inValue = new getOnstageSchemaNamesRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            return ((MaestroMeta)(this)).getOnstageSchemaNamesAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getMppTableNamesResponse MaestroMeta.getMppTableNames(getMppTableNamesRequest request)
        {
            return base.Channel.getMppTableNames(request);
        }

        public string[] getMppTableNames(string arg0, string arg1, string arg2, string arg3, string arg4, string arg5)
        {
            getMppTableNamesRequest inValue = new getMppTableNamesRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            inValue.arg4 = arg4;
            inValue.arg5 = arg5;
            getMppTableNamesResponse retVal = ((MaestroMeta)(this)).getMppTableNames(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getMppTableNamesResponse> MaestroMeta.getMppTableNamesAsync(getMppTableNamesRequest request)
        {
            return base.Channel.getMppTableNamesAsync(request);
        }

        public System.Threading.Tasks.Task<getMppTableNamesResponse> getMppTableNamesAsync(string arg0, string arg1, string arg2, string arg3, string arg4, string arg5)
        {
            getMppTableNamesRequest inValue = new getMppTableNamesRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            inValue.arg4 = arg4;
            inValue.arg5 = arg5;
            return ((MaestroMeta)(this)).getMppTableNamesAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getMppTableNamesPatternResponse MaestroMeta.getMppTableNamesPattern(getMppTableNamesPatternRequest request)
        {
            return base.Channel.getMppTableNamesPattern(request);
        }

        public string[] getMppTableNamesPattern(string arg0, string arg1, string arg2, string arg3, string arg4, string arg5, string arg6)
        {
            getMppTableNamesPatternRequest inValue = new getMppTableNamesPatternRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            inValue.arg4 = arg4;
            inValue.arg5 = arg5;
            inValue.arg6 = arg6;
            getMppTableNamesPatternResponse retVal = ((MaestroMeta)(this)).getMppTableNamesPattern(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getMppTableNamesPatternResponse> MaestroMeta.getMppTableNamesPatternAsync(getMppTableNamesPatternRequest request)
        {
            return base.Channel.getMppTableNamesPatternAsync(request);
        }

        public System.Threading.Tasks.Task<getMppTableNamesPatternResponse> getMppTableNamesPatternAsync(string arg0, string arg1, string arg2, string arg3, string arg4, string arg5, string arg6)
        {
            getMppTableNamesPatternRequest inValue = new getMppTableNamesPatternRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            inValue.arg4 = arg4;
            inValue.arg5 = arg5;
            inValue.arg6 = arg6;
            return ((MaestroMeta)(this)).getMppTableNamesPatternAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getOnstageTableNamesResponse MaestroMeta.getOnstageTableNames(getOnstageTableNamesRequest request)
        {
            return base.Channel.getOnstageTableNames(request);
        }

        public string[] getOnstageTableNames(string arg0, string arg1, string arg2, string arg3, string arg4)
        {
            getOnstageTableNamesRequest inValue = new getOnstageTableNamesRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            inValue.arg4 = arg4;
            getOnstageTableNamesResponse retVal = ((MaestroMeta)(this)).getOnstageTableNames(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getOnstageTableNamesResponse> MaestroMeta.getOnstageTableNamesAsync(getOnstageTableNamesRequest request)
        {
            return base.Channel.getOnstageTableNamesAsync(request);
        }

        public System.Threading.Tasks.Task<getOnstageTableNamesResponse> getOnstageTableNamesAsync(string arg0, string arg1, string arg2, string arg3, string arg4)
        {
            getOnstageTableNamesRequest inValue = new getOnstageTableNamesRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            inValue.arg4 = arg4;
            return ((MaestroMeta)(this)).getOnstageTableNamesAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getMppViewNamesResponse MaestroMeta.getMppViewNames(getMppViewNamesRequest request)
        {
            return base.Channel.getMppViewNames(request);
        }

        public string[] getMppViewNames(string arg0, string arg1, string arg2, string arg3, string arg4, string arg5)
        {
            getMppViewNamesRequest inValue = new getMppViewNamesRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            inValue.arg4 = arg4;
            inValue.arg5 = arg5;
            getMppViewNamesResponse retVal = ((MaestroMeta)(this)).getMppViewNames(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getMppViewNamesResponse> MaestroMeta.getMppViewNamesAsync(getMppViewNamesRequest request)
        {
            return base.Channel.getMppViewNamesAsync(request);
        }

        public System.Threading.Tasks.Task<getMppViewNamesResponse> getMppViewNamesAsync(string arg0, string arg1, string arg2, string arg3, string arg4, string arg5)
        {
            getMppViewNamesRequest inValue = new getMppViewNamesRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            inValue.arg4 = arg4;
            inValue.arg5 = arg5;
            return ((MaestroMeta)(this)).getMppViewNamesAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getOnstageViewNamesResponse MaestroMeta.getOnstageViewNames(getOnstageViewNamesRequest request)
        {
            return base.Channel.getOnstageViewNames(request);
        }

        public string[] getOnstageViewNames(string arg0, string arg1, string arg2, string arg3, string arg4)
        {
            getOnstageViewNamesRequest inValue = new getOnstageViewNamesRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            inValue.arg4 = arg4;
            getOnstageViewNamesResponse retVal = ((MaestroMeta)(this)).getOnstageViewNames(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getOnstageViewNamesResponse> MaestroMeta.getOnstageViewNamesAsync(getOnstageViewNamesRequest request)
        {
            return base.Channel.getOnstageViewNamesAsync(request);
        }

        public System.Threading.Tasks.Task<getOnstageViewNamesResponse> getOnstageViewNamesAsync(string arg0, string arg1, string arg2, string arg3, string arg4)
        {
            getOnstageViewNamesRequest inValue = new getOnstageViewNamesRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            inValue.arg4 = arg4;
            return ((MaestroMeta)(this)).getOnstageViewNamesAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getMppColumnNamesTableResponse MaestroMeta.getMppColumnNamesTable(getMppColumnNamesTableRequest request)
        {
            return base.Channel.getMppColumnNamesTable(request);
        }

        public string[] getMppColumnNamesTable(string arg0, string arg1, string arg2, string arg3, string arg4, string arg5, string arg6)
        {
            getMppColumnNamesTableRequest inValue = new getMppColumnNamesTableRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            inValue.arg4 = arg4;
            inValue.arg5 = arg5;
            inValue.arg6 = arg6;
            getMppColumnNamesTableResponse retVal = ((MaestroMeta)(this)).getMppColumnNamesTable(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getMppColumnNamesTableResponse> MaestroMeta.getMppColumnNamesTableAsync(getMppColumnNamesTableRequest request)
        {
            return base.Channel.getMppColumnNamesTableAsync(request);
        }

        public System.Threading.Tasks.Task<getMppColumnNamesTableResponse> getMppColumnNamesTableAsync(string arg0, string arg1, string arg2, string arg3, string arg4, string arg5, string arg6)
        {
            getMppColumnNamesTableRequest inValue = new getMppColumnNamesTableRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            inValue.arg4 = arg4;
            inValue.arg5 = arg5;
            inValue.arg6 = arg6;
            return ((MaestroMeta)(this)).getMppColumnNamesTableAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getSpecialColumnsSnowPKResponse MaestroMeta.getSpecialColumnsSnowPK(getSpecialColumnsSnowPKRequest request)
        {
            return base.Channel.getSpecialColumnsSnowPK(request);
        }

        public string[] getSpecialColumnsSnowPK(string arg0, string arg1, string arg2, string arg3, string arg4, string arg5, string arg6)
        {
            getSpecialColumnsSnowPKRequest inValue = new getSpecialColumnsSnowPKRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            inValue.arg4 = arg4;
            inValue.arg5 = arg5;
            inValue.arg6 = arg6;
            getSpecialColumnsSnowPKResponse retVal = ((MaestroMeta)(this)).getSpecialColumnsSnowPK(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getSpecialColumnsSnowPKResponse> MaestroMeta.getSpecialColumnsSnowPKAsync(getSpecialColumnsSnowPKRequest request)
        {
            return base.Channel.getSpecialColumnsSnowPKAsync(request);
        }

        public System.Threading.Tasks.Task<getSpecialColumnsSnowPKResponse> getSpecialColumnsSnowPKAsync(string arg0, string arg1, string arg2, string arg3, string arg4, string arg5, string arg6)
        {
            getSpecialColumnsSnowPKRequest inValue = new getSpecialColumnsSnowPKRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            inValue.arg4 = arg4;
            inValue.arg5 = arg5;
            inValue.arg6 = arg6;
            return ((MaestroMeta)(this)).getSpecialColumnsSnowPKAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getPrimaryKeysJDBCSchemaResponse MaestroMeta.getPrimaryKeysJDBCSchema(getPrimaryKeysJDBCSchemaRequest request)
        {
            return base.Channel.getPrimaryKeysJDBCSchema(request);
        }

        public string getPrimaryKeysJDBCSchema(string arg0, string arg1, string arg2, string arg3, string arg4, string arg5, string arg6)
        {
            getPrimaryKeysJDBCSchemaRequest inValue = new getPrimaryKeysJDBCSchemaRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            inValue.arg4 = arg4;
            inValue.arg5 = arg5;
            inValue.arg6 = arg6;
            getPrimaryKeysJDBCSchemaResponse retVal = ((MaestroMeta)(this)).getPrimaryKeysJDBCSchema(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getPrimaryKeysJDBCSchemaResponse> MaestroMeta.getPrimaryKeysJDBCSchemaAsync(getPrimaryKeysJDBCSchemaRequest request)
        {
            return base.Channel.getPrimaryKeysJDBCSchemaAsync(request);
        }

        public System.Threading.Tasks.Task<getPrimaryKeysJDBCSchemaResponse> getPrimaryKeysJDBCSchemaAsync(string arg0, string arg1, string arg2, string arg3, string arg4, string arg5, string arg6)
        {
            getPrimaryKeysJDBCSchemaRequest inValue = new getPrimaryKeysJDBCSchemaRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            inValue.arg4 = arg4;
            inValue.arg5 = arg5;
            inValue.arg6 = arg6;
            return ((MaestroMeta)(this)).getPrimaryKeysJDBCSchemaAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        syncConnectionResponse MaestroMeta.syncConnection(syncConnectionRequest request)
        {
            return base.Channel.syncConnection(request);
        }

        public string syncConnection(string arg0, string arg1, string arg2)
        {
            syncConnectionRequest inValue = new syncConnectionRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            syncConnectionResponse retVal = ((MaestroMeta)(this)).syncConnection(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<syncConnectionResponse> MaestroMeta.syncConnectionAsync(syncConnectionRequest request)
        {
            return base.Channel.syncConnectionAsync(request);
        }

        public System.Threading.Tasks.Task<syncConnectionResponse> syncConnectionAsync(string arg0, string arg1, string arg2)
        {
            syncConnectionRequest inValue = new syncConnectionRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            return ((MaestroMeta)(this)).syncConnectionAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getSpecialColumnsSnowClusterResponse MaestroMeta.getSpecialColumnsSnowCluster(getSpecialColumnsSnowClusterRequest request)
        {
            return base.Channel.getSpecialColumnsSnowCluster(request);
        }

        public string getSpecialColumnsSnowCluster(string arg0, string arg1, string arg2, string arg3, string arg4, string arg5, string arg6)
        {
            getSpecialColumnsSnowClusterRequest inValue = new getSpecialColumnsSnowClusterRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            inValue.arg4 = arg4;
            inValue.arg5 = arg5;
            inValue.arg6 = arg6;
            getSpecialColumnsSnowClusterResponse retVal = ((MaestroMeta)(this)).getSpecialColumnsSnowCluster(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getSpecialColumnsSnowClusterResponse> MaestroMeta.getSpecialColumnsSnowClusterAsync(getSpecialColumnsSnowClusterRequest request)
        {
            return base.Channel.getSpecialColumnsSnowClusterAsync(request);
        }
    }
}
