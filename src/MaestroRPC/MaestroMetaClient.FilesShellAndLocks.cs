/*
 * Client-side proxy for a WCF service contract, in which each remote operation appears as a pair
 * of members. The first member of each pair is an explicit MaestroMeta implementation that passes
 * a request message straight to the channel held by ClientBase. The second is a public overload
 * that takes loose positional arguments, copies them into a fresh request object, and then calls
 * the explicit member through an interface cast. Synchronous overloads block until the reply
 * arrives and unwrap the single @return field of the response, so callers get a plain string,
 * bool, string array or byte array. Asynchronous overloads do no unwrapping and return the
 * channel's Task of the whole response message. No state is kept between calls apart from the
 * channel that the base class owns.
 */
namespace MaestroRPC {
    
    
    public partial class MaestroMetaClient : System.ServiceModel.ClientBase<MaestroMeta>, MaestroMeta {
        
        public System.Threading.Tasks.Task<getQueryTupleResponse> getQueryTupleAsync(string arg0, string arg1, string arg2, string arg3) {
            getQueryTupleRequest inValue = new getQueryTupleRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            // Calling through a MaestroMeta reference reaches the implementation that accepts the
            // request object, which is the point where the call is handed to the channel.
            return ((MaestroMeta)(this)).getQueryTupleAsync(inValue);
        }
        
        /// <summary>
        /// The Advanced browsable state can hide this request-object form from editor completion,
        /// which steers callers to the positional overloads. This member only forwards to
        /// base.Channel, so transport failures and service faults show up here as exceptions, not
        /// as a return value.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        authenticateV2Response MaestroMeta.authenticateV2(authenticateV2Request request) {
            return base.Channel.authenticateV2(request);
        }
        
        public string authenticateV2(string arg0, string arg1, string arg2, string arg3, string arg4) {
            authenticateV2Request inValue = new authenticateV2Request();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            inValue.arg4 = arg4;
            // The explicit implementation above can only be reached through a MaestroMeta
            // reference, hence the cast. Routing through it keeps one forwarding point to the
            // channel for both the request-object form and this positional form.
            authenticateV2Response retVal = ((MaestroMeta)(this)).authenticateV2(inValue);
            // The response wraps a single value, and only that value is handed back. The @ prefix
            // is required because return is a C# keyword.
            return retVal.@return;
        }
        
        /// <summary>
        /// Returns the channel's task directly without awaiting it, so completion and faults come
        /// from the channel's own task with nothing added here.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<authenticateV2Response> MaestroMeta.authenticateV2Async(authenticateV2Request request) {
            return base.Channel.authenticateV2Async(request);
        }
        
        public System.Threading.Tasks.Task<authenticateV2Response> authenticateV2Async(string arg0, string arg1, string arg2, string arg3, string arg4) {
            authenticateV2Request inValue = new authenticateV2Request();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            inValue.arg4 = arg4;
            return ((MaestroMeta)(this)).authenticateV2Async(inValue);
        }
        
        /// <summary>
        /// This is a plain pass-through to the channel. Any failure in sending or in the service's
        /// reply surfaces as an exception from this call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getQueryTupleListResponse MaestroMeta.getQueryTupleList(getQueryTupleListRequest request) {
            return base.Channel.getQueryTupleList(request);
        }
        
        public string[] getQueryTupleList(string arg0, string arg1, string arg2, string arg3, string arg4) {
            getQueryTupleListRequest inValue = new getQueryTupleListRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            inValue.arg4 = arg4;
            getQueryTupleListResponse retVal = ((MaestroMeta)(this)).getQueryTupleList(inValue);
            return retVal.@return;
        }
        
        /// <summary>
        /// Hands back the channel's task as is; awaiting it yields the whole
        /// getQueryTupleListResponse, not the array inside it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getQueryTupleListResponse> MaestroMeta.getQueryTupleListAsync(getQueryTupleListRequest request) {
            return base.Channel.getQueryTupleListAsync(request);
        }
        
        public System.Threading.Tasks.Task<getQueryTupleListResponse> getQueryTupleListAsync(string arg0, string arg1, string arg2, string arg3, string arg4) {
            getQueryTupleListRequest inValue = new getQueryTupleListRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            inValue.arg4 = arg4;
            return ((MaestroMeta)(this)).getQueryTupleListAsync(inValue);
        }
        
        /// <summary>
        /// Forwards the request message unchanged to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        testSshUsingNameResponse MaestroMeta.testSshUsingName(testSshUsingNameRequest request) {
            return base.Channel.testSshUsingName(request);
        }
        
        /// <summary>
        /// The bool comes straight from the response. A false value means the service answered
        /// false. A failure to reach the service does not produce false; it surfaces as an
        /// exception from the channel instead.
        /// </summary>
        public bool testSshUsingName(string arg0, string arg1, string arg2) {
            testSshUsingNameRequest inValue = new testSshUsingNameRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            testSshUsingNameResponse retVal = ((MaestroMeta)(this)).testSshUsingName(inValue);
            return retVal.@return;
        }
        
        /// <summary>
        /// Returns the channel task without awaiting it; any exception is observed only when the
        /// caller awaits the task.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<testSshUsingNameResponse> MaestroMeta.testSshUsingNameAsync(testSshUsingNameRequest request) {
            return base.Channel.testSshUsingNameAsync(request);
        }
        
        public System.Threading.Tasks.Task<testSshUsingNameResponse> testSshUsingNameAsync(string arg0, string arg1, string arg2) {
            testSshUsingNameRequest inValue = new testSshUsingNameRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            return ((MaestroMeta)(this)).testSshUsingNameAsync(inValue);
        }
        
        /// <summary>
        /// Sends the runLocalShellRequest unchanged over the channel and returns whatever response
        /// message the channel produces.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        runLocalShellResponse MaestroMeta.runLocalShell(runLocalShellRequest request) {
            return base.Channel.runLocalShell(request);
        }
        
        public string[] runLocalShell(string arg0, string arg1, string arg2) {
            runLocalShellRequest inValue = new runLocalShellRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            runLocalShellResponse retVal = ((MaestroMeta)(this)).runLocalShell(inValue);
            return retVal.@return;
        }
        
        /// <summary>
        /// The asynchronous request-object form, which passes the channel's task through to the
        /// caller.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<runLocalShellResponse> MaestroMeta.runLocalShellAsync(runLocalShellRequest request) {
            return base.Channel.runLocalShellAsync(request);
        }
        
        public System.Threading.Tasks.Task<runLocalShellResponse> runLocalShellAsync(string arg0, string arg1, string arg2) {
            runLocalShellRequest inValue = new runLocalShellRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            return ((MaestroMeta)(this)).runLocalShellAsync(inValue);
        }
        
        /// <summary>
        /// Forwards the compressed-result request to the channel unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        runLocalShellGetCompressedResultResponse MaestroMeta.runLocalShellGetCompressedResult(runLocalShellGetCompressedResultRequest request) {
            return base.Channel.runLocalShellGetCompressedResult(request);
        }
        
        /// <summary>
        /// Same three-string request shape as runLocalShell, but the result comes back as a byte
        /// array. The bytes are returned exactly as received; nothing here decompresses or decodes
        /// them, so that step is left to the caller.
        /// </summary>
        public byte[] runLocalShellGetCompressedResult(string arg0, string arg1, string arg2) {
            runLocalShellGetCompressedResultRequest inValue = new runLocalShellGetCompressedResultRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            runLocalShellGetCompressedResultResponse retVal = ((MaestroMeta)(this)).runLocalShellGetCompressedResult(inValue);
            return retVal.@return;
        }
        
        /// <summary>
        /// The asynchronous request-object form; the channel's task is returned without awaiting.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<runLocalShellGetCompressedResultResponse> MaestroMeta.runLocalShellGetCompressedResultAsync(runLocalShellGetCompressedResultRequest request) {
            return base.Channel.runLocalShellGetCompressedResultAsync(request);
        }
        
        public System.Threading.Tasks.Task<runLocalShellGetCompressedResultResponse> runLocalShellGetCompressedResultAsync(string arg0, string arg1, string arg2) {
            runLocalShellGetCompressedResultRequest inValue = new runLocalShellGetCompressedResultRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            return ((MaestroMeta)(this)).runLocalShellGetCompressedResultAsync(inValue);
        }
        
        /// <summary>
        /// Direct pass-through of getSSHOutputRequest to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getSSHOutputResponse MaestroMeta.getSSHOutput(getSSHOutputRequest request) {
            return base.Channel.getSSHOutput(request);
        }
        
        public string[] getSSHOutput(string arg0, string arg1, string arg2, string arg3) {
            getSSHOutputRequest inValue = new getSSHOutputRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            getSSHOutputResponse retVal = ((MaestroMeta)(this)).getSSHOutput(inValue);
            return retVal.@return;
        }
        
        /// <summary>
        /// Returns the channel's task for getSSHOutputRequest without awaiting it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getSSHOutputResponse> MaestroMeta.getSSHOutputAsync(getSSHOutputRequest request) {
            return base.Channel.getSSHOutputAsync(request);
        }
        
        public System.Threading.Tasks.Task<getSSHOutputResponse> getSSHOutputAsync(string arg0, string arg1, string arg2, string arg3) {
            getSSHOutputRequest inValue = new getSSHOutputRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            return ((MaestroMeta)(this)).getSSHOutputAsync(inValue);
        }
        
        /// <summary>
        /// Forwards getSftpFilesRequest unchanged; this member has no logic beyond that.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getSftpFilesResponse MaestroMeta.getSftpFiles(getSftpFilesRequest request) {
            return base.Channel.getSftpFiles(request);
        }
        
        public string[] getSftpFiles(string arg0, string arg1, string arg2, string arg3) {
            getSftpFilesRequest inValue = new getSftpFilesRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            getSftpFilesResponse retVal = ((MaestroMeta)(this)).getSftpFiles(inValue);
            return retVal.@return;
        }
        
        /// <summary>
        /// The asynchronous request-object form, handing back the channel's own task.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getSftpFilesResponse> MaestroMeta.getSftpFilesAsync(getSftpFilesRequest request) {
            return base.Channel.getSftpFilesAsync(request);
        }
        
        /// <summary>
        /// Packs the four strings and returns Task&lt;getSftpFilesResponse&gt;, which still needs
        /// unwrapping after awaiting.
        /// </summary>
        public System.Threading.Tasks.Task<getSftpFilesResponse> getSftpFilesAsync(string arg0, string arg1, string arg2, string arg3) {
            getSftpFilesRequest inValue = new getSftpFilesRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            return ((MaestroMeta)(this)).getSftpFilesAsync(inValue);
        }
        
        /// <summary>
        /// Forwards getMaestroFilesRequest to the channel as given.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getMaestroFilesResponse MaestroMeta.getMaestroFiles(getMaestroFilesRequest request) {
            return base.Channel.getMaestroFiles(request);
        }
        
        public string[] getMaestroFiles(string arg0, string arg1, string arg2) {
            getMaestroFilesRequest inValue = new getMaestroFilesRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            getMaestroFilesResponse retVal = ((MaestroMeta)(this)).getMaestroFiles(inValue);
            return retVal.@return;
        }
        
        /// <summary>
        /// Returns the channel's task for this request without awaiting it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getMaestroFilesResponse> MaestroMeta.getMaestroFilesAsync(getMaestroFilesRequest request) {
            return base.Channel.getMaestroFilesAsync(request);
        }
        
        public System.Threading.Tasks.Task<getMaestroFilesResponse> getMaestroFilesAsync(string arg0, string arg1, string arg2) {
            getMaestroFilesRequest inValue = new getMaestroFilesRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            return ((MaestroMeta)(this)).getMaestroFilesAsync(inValue);
        }
        
        /// <summary>
        /// Forwards the delimited-sample request to the channel without looking at any of its
        /// fields.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getFileSampleRowsBytesDelimitedResponse MaestroMeta.getFileSampleRowsBytesDelimited(getFileSampleRowsBytesDelimitedRequest request) {
            return base.Channel.getFileSampleRowsBytesDelimited(request);
        }
        
        public string[] getFileSampleRowsBytesDelimited(string arg0, string arg1, string arg2, string arg3, string arg4, int arg5) {
            getFileSampleRowsBytesDelimitedRequest inValue = new getFileSampleRowsBytesDelimitedRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            inValue.arg4 = arg4;
            inValue.arg5 = arg5;
            getFileSampleRowsBytesDelimitedResponse retVal = ((MaestroMeta)(this)).getFileSampleRowsBytesDelimited(inValue);
            return retVal.@return;
        }
        
        /// <summary>
        /// The asynchronous request-object form; the channel's task is passed straight through.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getFileSampleRowsBytesDelimitedResponse> MaestroMeta.getFileSampleRowsBytesDelimitedAsync(getFileSampleRowsBytesDelimitedRequest request) {
            return base.Channel.getFileSampleRowsBytesDelimitedAsync(request);
        }
        
        public System.Threading.Tasks.Task<getFileSampleRowsBytesDelimitedResponse> getFileSampleRowsBytesDelimitedAsync(string arg0, string arg1, string arg2, string arg3, string arg4, int arg5) {
            getFileSampleRowsBytesDelimitedRequest inValue = new getFileSampleRowsBytesDelimitedRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            inValue.arg4 = arg4;
            inValue.arg5 = arg5;
            return ((MaestroMeta)(this)).getFileSampleRowsBytesDelimitedAsync(inValue);
        }
        
        /// <summary>
        /// Forwards the fixed-sample request to the channel unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getFileSampleRowsBytesFixedResponse MaestroMeta.getFileSampleRowsBytesFixed(getFileSampleRowsBytesFixedRequest request) {
            return base.Channel.getFileSampleRowsBytesFixed(request);
        }
        
        /// <summary>
        /// Has exactly the same parameter list as getFileSampleRowsBytesDelimited, so only the
        /// method name decides which service operation runs. Calling the wrong one still compiles
        /// and sends identical fields to a different operation.
        /// </summary>
        public string[] getFileSampleRowsBytesFixed(string arg0, string arg1, string arg2, string arg3, string arg4, int arg5) {
            getFileSampleRowsBytesFixedRequest inValue = new getFileSampleRowsBytesFixedRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            inValue.arg4 = arg4;
            inValue.arg5 = arg5;
            getFileSampleRowsBytesFixedResponse retVal = ((MaestroMeta)(this)).getFileSampleRowsBytesFixed(inValue);
            return retVal.@return;
        }
        
        /// <summary>
        /// Returns the channel's task for the fixed-sample request without awaiting it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getFileSampleRowsBytesFixedResponse> MaestroMeta.getFileSampleRowsBytesFixedAsync(getFileSampleRowsBytesFixedRequest request) {
            return base.Channel.getFileSampleRowsBytesFixedAsync(request);
        }
        
        public System.Threading.Tasks.Task<getFileSampleRowsBytesFixedResponse> getFileSampleRowsBytesFixedAsync(string arg0, string arg1, string arg2, string arg3, string arg4, int arg5) {
            getFileSampleRowsBytesFixedRequest inValue = new getFileSampleRowsBytesFixedRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            inValue.arg4 = arg4;
            inValue.arg5 = arg5;
            return ((MaestroMeta)(this)).getFileSampleRowsBytesFixedAsync(inValue);
        }
        
        /// <summary>
        /// Forwards writeLocalFileRequest to the channel; the outcome is whatever response the
        /// service returns.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        writeLocalFileResponse MaestroMeta.writeLocalFile(writeLocalFileRequest request) {
            return base.Channel.writeLocalFile(request);
        }
        
        public bool writeLocalFile(string arg0, string arg1, string arg2, string arg3) {
            writeLocalFileRequest inValue = new writeLocalFileRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            writeLocalFileResponse retVal = ((MaestroMeta)(this)).writeLocalFile(inValue);
            return retVal.@return;
        }
        
        /// <summary>
        /// The asynchronous request-object form; the task comes straight from the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<writeLocalFileResponse> MaestroMeta.writeLocalFileAsync(writeLocalFileRequest request) {
            return base.Channel.writeLocalFileAsync(request);
        }
        
        public System.Threading.Tasks.Task<writeLocalFileResponse> writeLocalFileAsync(string arg0, string arg1, string arg2, string arg3) {
            writeLocalFileRequest inValue = new writeLocalFileRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            return ((MaestroMeta)(this)).writeLocalFileAsync(inValue);
        }
        
        /// <summary>
        /// Forwards getLocalShellOutputRequest unchanged to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getLocalShellOutputResponse MaestroMeta.getLocalShellOutput(getLocalShellOutputRequest request) {
            return base.Channel.getLocalShellOutput(request);
        }
        
        /// <summary>
        /// Here the third argument is a string array. The request holds the caller's array itself,
        /// not a copy, because array assignment copies only the reference. The reply is a single
        /// string, not an array.
        /// </summary>
        public string getLocalShellOutput(string arg0, string arg1, string[] arg2) {
            getLocalShellOutputRequest inValue = new getLocalShellOutputRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            // Only the reference to the array is stored here; a null array is placed in the
            // request as null.
            inValue.arg2 = arg2;
            getLocalShellOutputResponse retVal = ((MaestroMeta)(this)).getLocalShellOutput(inValue);
            return retVal.@return;
        }
        
        /// <summary>
        /// Returns the channel task for this request without awaiting it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getLocalShellOutputResponse> MaestroMeta.getLocalShellOutputAsync(getLocalShellOutputRequest request) {
            return base.Channel.getLocalShellOutputAsync(request);
        }
        
        public System.Threading.Tasks.Task<getLocalShellOutputResponse> getLocalShellOutputAsync(string arg0, string arg1, string[] arg2) {
            getLocalShellOutputRequest inValue = new getLocalShellOutputRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            return ((MaestroMeta)(this)).getLocalShellOutputAsync(inValue);
        }
        
        /// <summary>
        /// Forwards getFileContentPreviewRequest to the channel as given.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getFileContentPreviewResponse MaestroMeta.getFileContentPreview(getFileContentPreviewRequest request) {
            return base.Channel.getFileContentPreview(request);
        }
        
        public string getFileContentPreview(string arg0, string arg1, string arg2, long arg3) {
            getFileContentPreviewRequest inValue = new getFileContentPreviewRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            getFileContentPreviewResponse retVal = ((MaestroMeta)(this)).getFileContentPreview(inValue);
            return retVal.@return;
        }
        
        /// <summary>
        /// The asynchronous request-object form, passing the channel's task through.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getFileContentPreviewResponse> MaestroMeta.getFileContentPreviewAsync(getFileContentPreviewRequest request) {
            return base.Channel.getFileContentPreviewAsync(request);
        }
        
        public System.Threading.Tasks.Task<getFileContentPreviewResponse> getFileContentPreviewAsync(string arg0, string arg1, string arg2, long arg3) {
            getFileContentPreviewRequest inValue = new getFileContentPreviewRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            return ((MaestroMeta)(this)).getFileContentPreviewAsync(inValue);
        }
        
        /// <summary>
        /// Forwards getDeployedJobFileNamesRequest to the channel unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getDeployedJobFileNamesResponse MaestroMeta.getDeployedJobFileNames(getDeployedJobFileNamesRequest request) {
            return base.Channel.getDeployedJobFileNames(request);
        }
        
        public string[] getDeployedJobFileNames(string arg0, string arg1) {
            getDeployedJobFileNamesRequest inValue = new getDeployedJobFileNamesRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            getDeployedJobFileNamesResponse retVal = ((MaestroMeta)(this)).getDeployedJobFileNames(inValue);
            return retVal.@return;
        }
        
        /// <summary>
        /// Returns the channel's task for the job-file-names request without awaiting it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getDeployedJobFileNamesResponse> MaestroMeta.getDeployedJobFileNamesAsync(getDeployedJobFileNamesRequest request) {
            return base.Channel.getDeployedJobFileNamesAsync(request);
        }
        
        public System.Threading.Tasks.Task<getDeployedJobFileNamesResponse> getDeployedJobFileNamesAsync(string arg0, string arg1) {
            getDeployedJobFileNamesRequest inValue = new getDeployedJobFileNamesRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            return ((MaestroMeta)(this)).getDeployedJobFileNamesAsync(inValue);
        }
        
        /// <summary>
        /// Forwards getDeployedJobFileContentRequest to the channel as given.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getDeployedJobFileContentResponse MaestroMeta.getDeployedJobFileContent(getDeployedJobFileContentRequest request) {
            return base.Channel.getDeployedJobFileContent(request);
        }
        
        public string getDeployedJobFileContent(string arg0, string arg1, string arg2) {
            getDeployedJobFileContentRequest inValue = new getDeployedJobFileContentRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            getDeployedJobFileContentResponse retVal = ((MaestroMeta)(this)).getDeployedJobFileContent(inValue);
            return retVal.@return;
        }
        
        /// <summary>
        /// The asynchronous request-object form; no awaiting happens here.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getDeployedJobFileContentResponse> MaestroMeta.getDeployedJobFileContentAsync(getDeployedJobFileContentRequest request) {
            return base.Channel.getDeployedJobFileContentAsync(request);
        }
        
        public System.Threading.Tasks.Task<getDeployedJobFileContentResponse> getDeployedJobFileContentAsync(string arg0, string arg1, string arg2) {
            getDeployedJobFileContentRequest inValue = new getDeployedJobFileContentRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            return ((MaestroMeta)(this)).getDeployedJobFileContentAsync(inValue);
        }
        
        /// <summary>
        /// Forwards the compressed-content request to the channel unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getDeployedJobFileContentCompressedResponse MaestroMeta.getDeployedJobFileContentCompressed(getDeployedJobFileContentCompressedRequest request) {
            return base.Channel.getDeployedJobFileContentCompressed(request);
        }
        
        /// <summary>
        /// Same arguments as getDeployedJobFileContent, but the result is a byte array returned
        /// exactly as received, with no decompression or decoding done here.
        /// </summary>
        public byte[] getDeployedJobFileContentCompressed(string arg0, string arg1, string arg2) {
            getDeployedJobFileContentCompressedRequest inValue = new getDeployedJobFileContentCompressedRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            getDeployedJobFileContentCompressedResponse retVal = ((MaestroMeta)(this)).getDeployedJobFileContentCompressed(inValue);
            return retVal.@return;
        }
        
        /// <summary>
        /// Returns the channel's task for the compressed-content request without awaiting it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getDeployedJobFileContentCompressedResponse> MaestroMeta.getDeployedJobFileContentCompressedAsync(getDeployedJobFileContentCompressedRequest request) {
            return base.Channel.getDeployedJobFileContentCompressedAsync(request);
        }
        
        public System.Threading.Tasks.Task<getDeployedJobFileContentCompressedResponse> getDeployedJobFileContentCompressedAsync(string arg0, string arg1, string arg2) {
            getDeployedJobFileContentCompressedRequest inValue = new getDeployedJobFileContentCompressedRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            return ((MaestroMeta)(this)).getDeployedJobFileContentCompressedAsync(inValue);
        }
        
        /// <summary>
        /// Forwards runMigrationCheckRequest to the channel unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        runMigrationCheckResponse MaestroMeta.runMigrationCheck(runMigrationCheckRequest request) {
            return base.Channel.runMigrationCheck(request);
        }
        
        public string runMigrationCheck(string arg0, string arg1, string arg2) {
            runMigrationCheckRequest inValue = new runMigrationCheckRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            runMigrationCheckResponse retVal = ((MaestroMeta)(this)).runMigrationCheck(inValue);
            return retVal.@return;
        }
        
        /// <summary>
        /// The asynchronous request-object form, returning the channel's own task.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<runMigrationCheckResponse> MaestroMeta.runMigrationCheckAsync(runMigrationCheckRequest request) {
            return base.Channel.runMigrationCheckAsync(request);
        }
        
        public System.Threading.Tasks.Task<runMigrationCheckResponse> runMigrationCheckAsync(string arg0, string arg1, string arg2) {
            runMigrationCheckRequest inValue = new runMigrationCheckRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            return ((MaestroMeta)(this)).runMigrationCheckAsync(inValue);
        }
        
        /// <summary>
        /// Forwards runMigrationRequest to the channel unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        runMigrationResponse MaestroMeta.runMigration(runMigrationRequest request) {
            return base.Channel.runMigration(request);
        }
        
        /// <summary>
        /// Has the same signature as runMigrationCheck, but each method is a separate round trip.
        /// Nothing in this client makes runMigration wait for or depend on a prior check.
        /// </summary>
        public string runMigration(string arg0, string arg1, string arg2) {
            runMigrationRequest inValue = new runMigrationRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            runMigrationResponse retVal = ((MaestroMeta)(this)).runMigration(inValue);
            return retVal.@return;
        }
        
        /// <summary>
        /// Returns the channel's task for runMigrationRequest without awaiting it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<runMigrationResponse> MaestroMeta.runMigrationAsync(runMigrationRequest request) {
            return base.Channel.runMigrationAsync(request);
        }
        
        public System.Threading.Tasks.Task<runMigrationResponse> runMigrationAsync(string arg0, string arg1, string arg2) {
            runMigrationRequest inValue = new runMigrationRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            return ((MaestroMeta)(this)).runMigrationAsync(inValue);
        }
        
        /// <summary>
        /// Forwards getUserLockCodeRequest to the channel unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getUserLockCodeResponse MaestroMeta.getUserLockCode(getUserLockCodeRequest request) {
            return base.Channel.getUserLockCode(request);
        }
        
        public string getUserLockCode(string arg0, string arg1, string arg2, string arg3, string arg4) {
            getUserLockCodeRequest inValue = new getUserLockCodeRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            inValue.arg4 = arg4;
            getUserLockCodeResponse retVal = ((MaestroMeta)(this)).getUserLockCode(inValue);
            return retVal.@return;
        }
        
        /// <summary>
        /// The asynchronous request-object form; the channel's task is returned without awaiting.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getUserLockCodeResponse> MaestroMeta.getUserLockCodeAsync(getUserLockCodeRequest request) {
            return base.Channel.getUserLockCodeAsync(request);
        }
        
        public System.Threading.Tasks.Task<getUserLockCodeResponse> getUserLockCodeAsync(string arg0, string arg1, string arg2, string arg3, string arg4) {
            getUserLockCodeRequest inValue = new getUserLockCodeRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            inValue.arg4 = arg4;
            return ((MaestroMeta)(this)).getUserLockCodeAsync(inValue);
        }
        
        /// <summary>
        /// Forwards lockJobRequest to the channel unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        lockJobResponse MaestroMeta.lockJob(lockJobRequest request) {
            return base.Channel.lockJob(request);
        }
        
        public bool lockJob(string arg0, string arg1, string arg2, string arg3) {
            lockJobRequest inValue = new lockJobRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            lockJobResponse retVal = ((MaestroMeta)(this)).lockJob(inValue);
            return retVal.@return;
        }
        
        /// <summary>
        /// Returns the channel's task for lockJobRequest without awaiting it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<lockJobResponse> MaestroMeta.lockJobAsync(lockJobRequest request) {
            return base.Channel.lockJobAsync(request);
        }
        
        public System.Threading.Tasks.Task<lockJobResponse> lockJobAsync(string arg0, string arg1, string arg2, string arg3) {
            lockJobRequest inValue = new lockJobRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            return ((MaestroMeta)(this)).lockJobAsync(inValue);
        }
        
        /// <summary>
        /// Forwards unlockJobRequest to the channel unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        unlockJobResponse MaestroMeta.unlockJob(unlockJobRequest request) {
            return base.Channel.unlockJob(request);
        }
        
        /// <summary>
        /// Has the same four-string shape as lockJob, and only the operation name distinguishes the
        /// two. A channel failure surfaces as an exception rather than as false.
        /// </summary>
        public bool unlockJob(string arg0, string arg1, string arg2, string arg3) {
            unlockJobRequest inValue = new unlockJobRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            unlockJobResponse retVal = ((MaestroMeta)(this)).unlockJob(inValue);
            return retVal.@return;
        }
        
        /// <summary>
        /// Returns the channel's task for unlockJobRequest without awaiting it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<unlockJobResponse> MaestroMeta.unlockJobAsync(unlockJobRequest request) {
            return base.Channel.unlockJobAsync(request);
        }
        
        public System.Threading.Tasks.Task<unlockJobResponse> unlockJobAsync(string arg0, string arg1, string arg2, string arg3) {
            unlockJobRequest inValue = new unlockJobRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            return ((MaestroMeta)(this)).unlockJobAsync(inValue);
        }
        
        /// <summary>
        /// Forwards setDeployedJobFileContentRequest to the channel unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        setDeployedJobFileContentResponse MaestroMeta.setDeployedJobFileContent(setDeployedJobFileContentRequest request) {
            return base.Channel.setDeployedJobFileContent(request);
        }
        
        public bool setDeployedJobFileContent(string arg0, string arg1, string arg2, string arg3, string arg4, string arg5, string arg6, string arg7, string arg8, string arg9, string arg10, string arg11) {
            setDeployedJobFileContentRequest inValue = new setDeployedJobFileContentRequest();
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
            setDeployedJobFileContentResponse retVal = ((MaestroMeta)(this)).setDeployedJobFileContent(inValue);
            return retVal.@return;
        }
        
        /// <summary>
        /// The asynchronous request-object form for the twelve-field request, returning the
        /// channel's task without awaiting it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<setDeployedJobFileContentResponse> MaestroMeta.setDeployedJobFileContentAsync(setDeployedJobFileContentRequest request) {
            return base.Channel.setDeployedJobFileContentAsync(request);
        }
    }
}
