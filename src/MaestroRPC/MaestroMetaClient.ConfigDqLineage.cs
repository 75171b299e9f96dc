namespace MaestroRPC {
    
    
    public partial class MaestroMetaClient : System.ServiceModel.ClientBase<MaestroMeta>, MaestroMeta {
        
        /// <summary>
        /// EditorBrowsable Advanced hides these request/response members from IntelliSense by
        /// default; callers normally use the public overloads that take plain arguments and unwrap
        /// the response.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getProperAttributeNameLowerCSVResponse> MaestroMeta.getProperAttributeNameLowerCSVAsync(getProperAttributeNameLowerCSVRequest request) {
            // Each call goes straight to base.Channel with no retry or conversion, so
            // communication errors and faults reach the caller unchanged.
            return base.Channel.getProperAttributeNameLowerCSVAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getProperAttributeNameLowerResponse MaestroMeta.getProperAttributeNameLower(getProperAttributeNameLowerRequest request) {
            return base.Channel.getProperAttributeNameLower(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getProperAttributeNameLowerResponse> MaestroMeta.getProperAttributeNameLowerAsync(getProperAttributeNameLowerRequest request) {
            return base.Channel.getProperAttributeNameLowerAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getConfigFileContentResponse MaestroMeta.getConfigFileContent(getConfigFileContentRequest request) {
            return base.Channel.getConfigFileContent(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getConfigFileContentResponse> MaestroMeta.getConfigFileContentAsync(getConfigFileContentRequest request) {
            return base.Channel.getConfigFileContentAsync(request);
        }
        
        public string getConfigFileContent(string arg0, string arg1, string arg2) {
            getConfigFileContentRequest inValue = new getConfigFileContentRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            // Explicit interface members are reachable only through the interface type, hence the
            // cast; without it this call would not compile.
            getConfigFileContentResponse retVal = ((MaestroMeta)(this)).getConfigFileContent(inValue);
            // @return is the escaped C# keyword naming the response's result member; whatever it
            // holds, null included, is passed to the caller as is.
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        minerGetFileContentResponse MaestroMeta.minerGetFileContent(minerGetFileContentRequest request) {
            return base.Channel.minerGetFileContent(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<minerGetFileContentResponse> MaestroMeta.minerGetFileContentAsync(minerGetFileContentRequest request) {
            return base.Channel.minerGetFileContentAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        sleep60SecondsResponse MaestroMeta.sleep60Seconds(sleep60SecondsRequest request) {
            return base.Channel.sleep60Seconds(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<sleep60SecondsResponse> MaestroMeta.sleep60SecondsAsync(sleep60SecondsRequest request) {
            return base.Channel.sleep60SecondsAsync(request);
        }
        
        public System.Threading.Tasks.Task<sleep60SecondsResponse> sleep60SecondsAsync(int arg0) {
            sleep60SecondsRequest inValue = new sleep60SecondsRequest();
            inValue.arg0 = arg0;
            // The task is returned without awaiting it, so a fault or timeout surfaces only when
            // the caller awaits the task, not at this call.
            return ((MaestroMeta)(this)).sleep60SecondsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        setMaestroLicenseResponse MaestroMeta.setMaestroLicense(setMaestroLicenseRequest request) {
            return base.Channel.setMaestroLicense(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<setMaestroLicenseResponse> MaestroMeta.setMaestroLicenseAsync(setMaestroLicenseRequest request) {
            return base.Channel.setMaestroLicenseAsync(request);
        }
        
        public string setMaestroLicense(string arg0) {
            setMaestroLicenseRequest inValue = new setMaestroLicenseRequest();
            inValue.arg0 = arg0;
            setMaestroLicenseResponse retVal = ((MaestroMeta)(this)).setMaestroLicense(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getMaestroLicenseResponse MaestroMeta.getMaestroLicense(getMaestroLicenseRequest request) {
            return base.Channel.getMaestroLicense(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getMaestroLicenseResponse> MaestroMeta.getMaestroLicenseAsync(getMaestroLicenseRequest request) {
            return base.Channel.getMaestroLicenseAsync(request);
        }
        
        public string getMaestroLicense() {
            getMaestroLicenseRequest inValue = new getMaestroLicenseRequest();
            // The request carries no arguments, but a request object is still built because the
            // contract operation takes one.
            getMaestroLicenseResponse retVal = ((MaestroMeta)(this)).getMaestroLicense(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        createDQGroupResponse MaestroMeta.createDQGroup(createDQGroupRequest request) {
            return base.Channel.createDQGroup(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<createDQGroupResponse> MaestroMeta.createDQGroupAsync(createDQGroupRequest request) {
            return base.Channel.createDQGroupAsync(request);
        }
        
        public string createDQGroup(string arg0, string arg1, string arg2, string arg3, string arg4, string arg5, string arg6, string arg7, string arg8, string arg9, string arg10) {
            createDQGroupRequest inValue = new createDQGroupRequest();
            // Each argN must go into the field of the same name; since all eleven are strings, a
            // swapped pair still compiles but hands the server values in the wrong slots.
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            inValue.arg4 = arg4;
            inValue.arg5 = arg5;
            inValue.arg6 = arg6;
            inValue.arg7 = arg7;
            inValue.arg8 = arg8;
            inValue.arg9 = arg9;
            inValue.arg10 = arg10;
            createDQGroupResponse retVal = ((MaestroMeta)(this)).createDQGroup(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        modifyDQGroupResponse MaestroMeta.modifyDQGroup(modifyDQGroupRequest request) {
            return base.Channel.modifyDQGroup(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<modifyDQGroupResponse> MaestroMeta.modifyDQGroupAsync(modifyDQGroupRequest request) {
            return base.Channel.modifyDQGroupAsync(request);
        }
        
        public string modifyDQGroup(string arg0, string arg1, string arg2, string arg3, string arg4, string arg5, string arg6, string arg7, string arg8, string arg9, string arg10, string arg11) {
            modifyDQGroupRequest inValue = new modifyDQGroupRequest();
            // Same rule as createDQGroup with twelve strings: a swapped assignment compiles and
            // silently reaches the wrong server parameter.
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            inValue.arg4 = arg4;
            inValue.arg5 = arg5;
            inValue.arg6 = arg6;
            inValue.arg7 = arg7;
            inValue.arg8 = arg8;
            inValue.arg9 = arg9;
            inValue.arg10 = arg10;
            inValue.arg11 = arg11;
            modifyDQGroupResponse retVal = ((MaestroMeta)(this)).modifyDQGroup(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        dGetColumnsMetricsResponse MaestroMeta.dGetColumnsMetrics(dGetColumnsMetricsRequest request) {
            return base.Channel.dGetColumnsMetrics(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<dGetColumnsMetricsResponse> MaestroMeta.dGetColumnsMetricsAsync(dGetColumnsMetricsRequest request) {
            return base.Channel.dGetColumnsMetricsAsync(request);
        }
        
        public string[] dGetColumnsMetrics(string arg0, string arg1, string arg2, string arg3, string arg4, string[] arg5) {
            dGetColumnsMetricsRequest inValue = new dGetColumnsMetricsRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            inValue.arg4 = arg4;
            inValue.arg5 = arg5;
            dGetColumnsMetricsResponse retVal = ((MaestroMeta)(this)).dGetColumnsMetrics(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        upsertDQDefinitionResponse MaestroMeta.upsertDQDefinition(upsertDQDefinitionRequest request) {
            return base.Channel.upsertDQDefinition(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<upsertDQDefinitionResponse> MaestroMeta.upsertDQDefinitionAsync(upsertDQDefinitionRequest request) {
            return base.Channel.upsertDQDefinitionAsync(request);
        }
        
        public bool upsertDQDefinition(string arg0, string arg1, long arg2, string arg3, string arg4, string arg5, string arg6, string arg7, string arg8, string arg9, string arg10, string arg11, string arg12, string arg13, string arg14, string arg15) {
            upsertDQDefinitionRequest inValue = new upsertDQDefinitionRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            // arg2 is the only long among sixteen parameters, so the compiler catches a swap only
            // if it involves arg2; any mix-up among the string fields goes through unnoticed.
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            inValue.arg4 = arg4;
            inValue.arg5 = arg5;
            inValue.arg6 = arg6;
            inValue.arg7 = arg7;
            inValue.arg8 = arg8;
            inValue.arg9 = arg9;
            inValue.arg10 = arg10;
            inValue.arg11 = arg11;
            inValue.arg12 = arg12;
            inValue.arg13 = arg13;
            inValue.arg14 = arg14;
            inValue.arg15 = arg15;
            upsertDQDefinitionResponse retVal = ((MaestroMeta)(this)).upsertDQDefinition(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getAuditDataInsertStatementsResponse MaestroMeta.getAuditDataInsertStatements(getAuditDataInsertStatementsRequest request) {
            return base.Channel.getAuditDataInsertStatements(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getAuditDataInsertStatementsResponse> MaestroMeta.getAuditDataInsertStatementsAsync(getAuditDataInsertStatementsRequest request) {
            return base.Channel.getAuditDataInsertStatementsAsync(request);
        }
        
        public string[] getAuditDataInsertStatements(string arg0, string arg1, string arg2, string arg3, string arg4, string arg5, string arg6, string arg7, int arg8) {
            getAuditDataInsertStatementsRequest inValue = new getAuditDataInsertStatementsRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            inValue.arg4 = arg4;
            inValue.arg5 = arg5;
            inValue.arg6 = arg6;
            inValue.arg7 = arg7;
            // arg8 is the only int here; the eight string fields before it can be swapped without
            // a compile error.
            inValue.arg8 = arg8;
            getAuditDataInsertStatementsResponse retVal = ((MaestroMeta)(this)).getAuditDataInsertStatements(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        isAdminResponse MaestroMeta.isAdmin(isAdminRequest request) {
            return base.Channel.isAdmin(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<isAdminResponse> MaestroMeta.isAdminAsync(isAdminRequest request) {
            return base.Channel.isAdminAsync(request);
        }
        
        public bool isAdmin(string arg0, string arg1) {
            isAdminRequest inValue = new isAdminRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            isAdminResponse retVal = ((MaestroMeta)(this)).isAdmin(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        deployResponse MaestroMeta.deploy(deployRequest request) {
            return base.Channel.deploy(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<deployResponse> MaestroMeta.deployAsync(deployRequest request) {
            return base.Channel.deployAsync(request);
        }
        
        public bool deploy(string arg0, string arg1, string arg2, string arg3) {
            deployRequest inValue = new deployRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            deployResponse retVal = ((MaestroMeta)(this)).deploy(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        fileExistsResponse MaestroMeta.fileExists(fileExistsRequest request) {
            return base.Channel.fileExists(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<fileExistsResponse> MaestroMeta.fileExistsAsync(fileExistsRequest request) {
            return base.Channel.fileExistsAsync(request);
        }
        
        public bool fileExists(string arg0, string arg1, string arg2) {
            fileExistsRequest inValue = new fileExistsRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            fileExistsResponse retVal = ((MaestroMeta)(this)).fileExists(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getLogFileResponse MaestroMeta.getLogFile(getLogFileRequest request) {
            return base.Channel.getLogFile(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getLogFileResponse> MaestroMeta.getLogFileAsync(getLogFileRequest request) {
            return base.Channel.getLogFileAsync(request);
        }
        
        public string getLogFile(string arg0, string arg1, string arg2) {
            getLogFileRequest inValue = new getLogFileRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            getLogFileResponse retVal = ((MaestroMeta)(this)).getLogFile(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getIntegratorConfigJsonResponse MaestroMeta.getIntegratorConfigJson(getIntegratorConfigJsonRequest request) {
            return base.Channel.getIntegratorConfigJson(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getIntegratorConfigJsonResponse> MaestroMeta.getIntegratorConfigJsonAsync(getIntegratorConfigJsonRequest request) {
            return base.Channel.getIntegratorConfigJsonAsync(request);
        }
        
        public string getIntegratorConfigJson(string arg0, string arg1) {
            getIntegratorConfigJsonRequest inValue = new getIntegratorConfigJsonRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            getIntegratorConfigJsonResponse retVal = ((MaestroMeta)(this)).getIntegratorConfigJson(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        setIntegratorConfigJsonResponse MaestroMeta.setIntegratorConfigJson(setIntegratorConfigJsonRequest request) {
            return base.Channel.setIntegratorConfigJson(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<setIntegratorConfigJsonResponse> MaestroMeta.setIntegratorConfigJsonAsync(setIntegratorConfigJsonRequest request) {
            return base.Channel.setIntegratorConfigJsonAsync(request);
        }
        
        public string setIntegratorConfigJson(string arg0, string arg1, string arg2) {
            setIntegratorConfigJsonRequest inValue = new setIntegratorConfigJsonRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            setIntegratorConfigJsonResponse retVal = ((MaestroMeta)(this)).setIntegratorConfigJson(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getLineageGraphUrlResponse MaestroMeta.getLineageGraphUrl(getLineageGraphUrlRequest request) {
            return base.Channel.getLineageGraphUrl(request);
        }
        
        public string getLineageGraphUrl(string arg0, string arg1, long arg2) {
            getLineageGraphUrlRequest inValue = new getLineageGraphUrlRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            getLineageGraphUrlResponse retVal = ((MaestroMeta)(this)).getLineageGraphUrl(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getLineageGraphUrlResponse> MaestroMeta.getLineageGraphUrlAsync(getLineageGraphUrlRequest request) {
            return base.Channel.getLineageGraphUrlAsync(request);
        }
        
        /// <summary>
        /// Compressed results (result grids, deployed job files, shell output) come back as one
        /// message, so the size limits are raised to their maximum.
        /// </summary>
        private static System.ServiceModel.Channels.Binding GetBindingForEndpoint(EndpointConfiguration endpointConfiguration) {
            if ((endpointConfiguration == EndpointConfiguration.MaestroMetaPort)) {
                System.ServiceModel.BasicHttpBinding result = new System.ServiceModel.BasicHttpBinding();
                // In buffered transfer mode, which BasicHttpBinding uses by default, MaxBufferSize
                // must equal MaxReceivedMessageSize or the binding is rejected, so change both
                // together.
                result.MaxBufferSize = int.MaxValue;
                // The default reader quotas cap string content at 8192 characters, so without this
                // line a longer string result, such as a config file, log or JSON body, would fail
                // to deserialize.
                result.ReaderQuotas = System.Xml.XmlDictionaryReaderQuotas.Max;
                result.MaxReceivedMessageSize = int.MaxValue;
                // With cookies allowed, a cookie the server sets on one reply is sent back on
                // later calls made through this client; with it off, each call arrives without
                // that cookie.
                result.AllowCookies = true;
                return result;
            }
            // Only MaestroMetaPort is mapped; any other EndpointConfiguration value ends here and
            // throws.
            throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
        }
        
        /// <summary>
        /// A placeholder address: MaestroServerRPC.initialize builds the real one from the host and
        /// port given at login.
        /// </summary>
        private static System.ServiceModel.EndpointAddress GetEndpointAddress(EndpointConfiguration endpointConfiguration) {
            if ((endpointConfiguration == EndpointConfiguration.MaestroMetaPort)) {
                return new System.ServiceModel.EndpointAddress("http://localhost:8080/MaestroMetaDataProviderService/MaestroMetaService");
            }
            throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
        }
        
        private static System.ServiceModel.Channels.Binding GetDefaultBinding() {
            // There is only one endpoint, so the default binding and address are always those of
            // MaestroMetaPort.
            return MaestroMetaClient.GetBindingForEndpoint(EndpointConfiguration.MaestroMetaPort);
        }
        
        private static System.ServiceModel.EndpointAddress GetDefaultEndpointAddress() {
            return MaestroMetaClient.GetEndpointAddress(EndpointConfiguration.MaestroMetaPort);
        }
        
        // The service declares its fault detail as System.Exception, which the XmlSerializer cannot
        // read; without these fault descriptions a server fault reaches the caller as a
        // FaultException carrying the server's message.
        static partial void ConfigureEndpoint(System.ServiceModel.Description.ServiceEndpoint serviceEndpoint, System.ServiceModel.Description.ClientCredentials clientCredentials) {
            // Clear() removes every declared fault of every operation, so a fault contract added
            // to the interface later is dropped here as well.
            foreach (System.ServiceModel.Description.OperationDescription operation in serviceEndpoint.Contract.Operations) {
                operation.Faults.Clear();
            }
        }
        
        /// <summary>
        /// Every member added here needs a branch in both GetBindingForEndpoint and
        /// GetEndpointAddress; otherwise those lookups throw InvalidOperationException.
        /// </summary>
        public enum EndpointConfiguration {
            
            MaestroMetaPort,
        }
    }
}
