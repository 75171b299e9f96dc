/*
 * Forwards calls for sync status, deployed files, queued responses and column lookups to a remote
 * MaestroMeta service over the WCF channel that ClientBase provides. Each operation has up to four
 * members: an explicit interface implementation that hands a request object to base.Channel, a
 * public wrapper that copies its positional arguments into a new request, and a matching async
 * pair built the same way. The public wrappers reach the channel only by casting this to
 * MaestroMeta, which routes every call through the explicit implementation. No fields are
 * declared, so calls share no state here, and results and failures come back from the channel
 * untouched.
 */
namespace MaestroRPC {
    
    
    public partial class MaestroMetaClient : System.ServiceModel.ClientBase<MaestroMeta>, MaestroMeta {
        /// <summary>
        /// The Advanced editor-browsable state hides this member from IntelliSense, so callers
        /// normally see only the argument-list wrapper. This explicit implementation is where the
        /// request object reaches base.Channel for this operation. A change to how the call is sent
        /// belongs here and in its async twin.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getDeployedFileCheckSumListCSVResponse MaestroMeta.getDeployedFileCheckSumListCSV(getDeployedFileCheckSumListCSVRequest request) {
            return base.Channel.getDeployedFileCheckSumListCSV(request);
        }
        
        /// <summary>
        /// Blocking wrapper. arg0 and arg1 go into the request fields with the same index, so
        /// passing the two strings in swapped order compiles and sends swapped values. Despite CSV
        /// in the name, the string array is returned as the service built it; this client does no
        /// splitting or parsing.
        /// </summary>
        public string[] getDeployedFileCheckSumListCSV(string arg0, string arg1) {
            // A new request is built on every call, so no argument values carry over from one call
            // to the next.
            getDeployedFileCheckSumListCSVRequest inValue = new getDeployedFileCheckSumListCSVRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            // The cast is required because explicit interface members can't be reached through a
            // class reference. Without it the call would not compile, since only this two-string
            // overload is visible on the class.
            getDeployedFileCheckSumListCSVResponse retVal = ((MaestroMeta)(this)).getDeployedFileCheckSumListCSV(inValue);
            // @return escapes the C# keyword used as the response field name. The value is passed
            // on without a null check, so a null array in the response reaches the caller as null.
            return retVal.@return;
        }
        
        /// <summary>
        /// The Task comes straight from the channel, so errors reported by the service surface when
        /// the Task is awaited rather than as a return value.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getDeployedFileCheckSumListCSVResponse> MaestroMeta.getDeployedFileCheckSumListCSVAsync(getDeployedFileCheckSumListCSVRequest request) {
            return base.Channel.getDeployedFileCheckSumListCSVAsync(request);
        }
        
        public System.Threading.Tasks.Task<getDeployedFileCheckSumListCSVResponse> getDeployedFileCheckSumListCSVAsync(string arg0, string arg1) {
            getDeployedFileCheckSumListCSVRequest inValue = new getDeployedFileCheckSumListCSVRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            return ((MaestroMeta)(this)).getDeployedFileCheckSumListCSVAsync(inValue);
        }
        
        /// <summary>
        /// Single point where isSyncRequired requests are sent, for every blocking caller.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        isSyncRequiredResponse MaestroMeta.isSyncRequired(isSyncRequiredRequest request) {
            return base.Channel.isSyncRequired(request);
        }
        
        /// <summary>
        /// Sends four strings and returns the service's bool answer. The client compares no
        /// checksums or watermarks locally, so the decision rests entirely on the service.
        /// </summary>
        public bool isSyncRequired(string arg0, string arg1, string arg2, string arg3) {
            isSyncRequiredRequest inValue = new isSyncRequiredRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            // There is no catch around this call. A faulted channel or an error from the service
            // throws here instead of producing false, so callers must handle the exception as a
            // separate outcome from "no sync required".
            isSyncRequiredResponse retVal = ((MaestroMeta)(this)).isSyncRequired(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<isSyncRequiredResponse> MaestroMeta.isSyncRequiredAsync(isSyncRequiredRequest request) {
            return base.Channel.isSyncRequiredAsync(request);
        }
        
        public System.Threading.Tasks.Task<isSyncRequiredResponse> isSyncRequiredAsync(string arg0, string arg1, string arg2, string arg3) {
            isSyncRequiredRequest inValue = new isSyncRequiredRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            return ((MaestroMeta)(this)).isSyncRequiredAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getDeployedFilesWatermarkResponse MaestroMeta.getDeployedFilesWatermark(getDeployedFilesWatermarkRequest request) {
            return base.Channel.getDeployedFilesWatermark(request);
        }
        
        /// <summary>
        /// Returns the long carried in the response. The client gives the number no meaning of its
        /// own. Comparing two values, for example a stored 1200 against a fetched 1350, is up to
        /// the caller.
        /// </summary>
        public long getDeployedFilesWatermark(string arg0, string arg1) {
            getDeployedFilesWatermarkRequest inValue = new getDeployedFilesWatermarkRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            // Goes through the explicit implementation, which hands the request to base.Channel;
            // the round trip blocks the calling thread until a reply or a channel exception
            // arrives.
            getDeployedFilesWatermarkResponse retVal = ((MaestroMeta)(this)).getDeployedFilesWatermark(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getDeployedFilesWatermarkResponse> MaestroMeta.getDeployedFilesWatermarkAsync(getDeployedFilesWatermarkRequest request) {
            return base.Channel.getDeployedFilesWatermarkAsync(request);
        }
        
        public System.Threading.Tasks.Task<getDeployedFilesWatermarkResponse> getDeployedFilesWatermarkAsync(string arg0, string arg1) {
            getDeployedFilesWatermarkRequest inValue = new getDeployedFilesWatermarkRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            return ((MaestroMeta)(this)).getDeployedFilesWatermarkAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getDeployedFilesWatermarkArrayResponse MaestroMeta.getDeployedFilesWatermarkArray(getDeployedFilesWatermarkArrayRequest request) {
            return base.Channel.getDeployedFilesWatermarkArray(request);
        }
        
        /// <summary>
        /// Takes the same two string arguments as getDeployedFilesWatermark, but the reply is a
        /// string array instead of a single long. Nothing here converts between the two forms, so
        /// code comparing them must do its own parsing.
        /// </summary>
        public string[] getDeployedFilesWatermarkArray(string arg0, string arg1) {
            getDeployedFilesWatermarkArrayRequest inValue = new getDeployedFilesWatermarkArrayRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            getDeployedFilesWatermarkArrayResponse retVal = ((MaestroMeta)(this)).getDeployedFilesWatermarkArray(inValue);
            // The array is returned as received, including its order and any empty entries.
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getDeployedFilesWatermarkArrayResponse> MaestroMeta.getDeployedFilesWatermarkArrayAsync(getDeployedFilesWatermarkArrayRequest request) {
            return base.Channel.getDeployedFilesWatermarkArrayAsync(request);
        }
        
        /// <summary>
        /// Same pattern as the other async wrappers: the request is fully built before the call,
        /// and the Task carries the whole response.
        /// </summary>
        public System.Threading.Tasks.Task<getDeployedFilesWatermarkArrayResponse> getDeployedFilesWatermarkArrayAsync(string arg0, string arg1) {
            getDeployedFilesWatermarkArrayRequest inValue = new getDeployedFilesWatermarkArrayRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            return ((MaestroMeta)(this)).getDeployedFilesWatermarkArrayAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        addRequestResponse MaestroMeta.addRequest(addRequestRequest request) {
            return base.Channel.addRequest(request);
        }
        
        /// <summary>
        /// Sends four strings and returns a long. That long has the same type as arg2 of
        /// isResponseReady, isResponseReadyTimeout and getResponseCompressed. This client neither
        /// stores it nor links those calls, so keeping the value and passing it on is the caller's
        /// job.
        /// </summary>
        public long addRequest(string arg0, string arg1, string arg2, string arg3) {
            addRequestRequest inValue = new addRequestRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            // If the call throws, no long is returned at all, so a caller can't mistake a failed
            // submission for a returned value.
            addRequestResponse retVal = ((MaestroMeta)(this)).addRequest(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<addRequestResponse> MaestroMeta.addRequestAsync(addRequestRequest request) {
            return base.Channel.addRequestAsync(request);
        }
        
        public System.Threading.Tasks.Task<addRequestResponse> addRequestAsync(string arg0, string arg1, string arg2, string arg3) {
            addRequestRequest inValue = new addRequestRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            return ((MaestroMeta)(this)).addRequestAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        isResponseReadyResponse MaestroMeta.isResponseReady(isResponseReadyRequest request) {
            return base.Channel.isResponseReady(request);
        }
        
        /// <summary>
        /// Two strings and a long produce a bool from one round trip. It does not wait or retry, so
        /// a caller polling for readiness must loop and pace the calls itself.
        /// </summary>
        public bool isResponseReady(string arg0, string arg1, long arg2) {
            isResponseReadyRequest inValue = new isResponseReadyRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            // Each poll builds and sends a new request object; nothing is cached between polls.
            isResponseReadyResponse retVal = ((MaestroMeta)(this)).isResponseReady(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<isResponseReadyResponse> MaestroMeta.isResponseReadyAsync(isResponseReadyRequest request) {
            return base.Channel.isResponseReadyAsync(request);
        }
        
        /// <summary>
        /// The async form has the same single-check behaviour: one Task per call and one reply per
        /// Task.
        /// </summary>
        public System.Threading.Tasks.Task<isResponseReadyResponse> isResponseReadyAsync(string arg0, string arg1, long arg2) {
            isResponseReadyRequest inValue = new isResponseReadyRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            return ((MaestroMeta)(this)).isResponseReadyAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        isResponseReadyTimeoutResponse MaestroMeta.isResponseReadyTimeout(isResponseReadyTimeoutRequest request) {
            return base.Channel.isResponseReadyTimeout(request);
        }
        
        /// <summary>
        /// The int arg3 is only forwarded in the request. No timer, delay or cancellation is
        /// applied on this side, so the blocking call ends only when the channel returns a reply or
        /// its own configured timeouts fire.
        /// </summary>
        public bool isResponseReadyTimeout(string arg0, string arg1, long arg2, int arg3) {
            isResponseReadyTimeoutRequest inValue = new isResponseReadyTimeoutRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            // If the channel's timeout is shorter than any wait the service spends on arg3, the
            // call throws a channel exception here instead of returning false.
            isResponseReadyTimeoutResponse retVal = ((MaestroMeta)(this)).isResponseReadyTimeout(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<isResponseReadyTimeoutResponse> MaestroMeta.isResponseReadyTimeoutAsync(isResponseReadyTimeoutRequest request) {
            return base.Channel.isResponseReadyTimeoutAsync(request);
        }
        
        /// <summary>
        /// No CancellationToken is accepted, so awaiting this Task can't be cut short from the
        /// caller's side through this method.
        /// </summary>
        public System.Threading.Tasks.Task<isResponseReadyTimeoutResponse> isResponseReadyTimeoutAsync(string arg0, string arg1, long arg2, int arg3) {
            isResponseReadyTimeoutRequest inValue = new isResponseReadyTimeoutRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            return ((MaestroMeta)(this)).isResponseReadyTimeoutAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getResponseCompressedResponse MaestroMeta.getResponseCompressed(getResponseCompressedRequest request) {
            return base.Channel.getResponseCompressed(request);
        }
        
        /// <summary>
        /// Returns the raw byte array from the response. No decompression or decoding happens here,
        /// so the caller must handle the bytes in whatever format the service produced.
        /// </summary>
        public byte[] getResponseCompressed(string arg0, string arg1, long arg2) {
            getResponseCompressedRequest inValue = new getResponseCompressedRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            // An empty array and a null field are both passed through unchanged, and the caller
            // has to tell them apart.
            getResponseCompressedResponse retVal = ((MaestroMeta)(this)).getResponseCompressed(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getResponseCompressedResponse> MaestroMeta.getResponseCompressedAsync(getResponseCompressedRequest request) {
            return base.Channel.getResponseCompressedAsync(request);
        }
        
        public System.Threading.Tasks.Task<getResponseCompressedResponse> getResponseCompressedAsync(string arg0, string arg1, long arg2) {
            getResponseCompressedRequest inValue = new getResponseCompressedRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            return ((MaestroMeta)(this)).getResponseCompressedAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getOnstageIntegratorColumnNamesFromFileTemplateResponse MaestroMeta.getOnstageIntegratorColumnNamesFromFileTemplate(getOnstageIntegratorColumnNamesFromFileTemplateRequest request) {
            return base.Channel.getOnstageIntegratorColumnNamesFromFileTemplate(request);
        }
        
        /// <summary>
        /// Six arguments, the fifth a bool. arg0 to arg3 and arg5 are all strings, so mixing up
        /// their order compiles and sends wrong values. Each one lands in the request field of the
        /// same index.
        /// </summary>
        public string[] getOnstageIntegratorColumnNamesFromFileTemplate(string arg0, string arg1, string arg2, string arg3, bool arg4, string arg5) {
            getOnstageIntegratorColumnNamesFromFileTemplateRequest inValue = new getOnstageIntegratorColumnNamesFromFileTemplateRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            // The bool travels in arg4, between the string fields, matching the parameter order of
            // this wrapper.
            inValue.arg4 = arg4;
            inValue.arg5 = arg5;
            getOnstageIntegratorColumnNamesFromFileTemplateResponse retVal = ((MaestroMeta)(this)).getOnstageIntegratorColumnNamesFromFileTemplate(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getOnstageIntegratorColumnNamesFromFileTemplateResponse> MaestroMeta.getOnstageIntegratorColumnNamesFromFileTemplateAsync(getOnstageIntegratorColumnNamesFromFileTemplateRequest request) {
            return base.Channel.getOnstageIntegratorColumnNamesFromFileTemplateAsync(request);
        }
        
        /// <summary>
        /// Fills all six request fields in the same order as the blocking wrapper, so both forms
        /// send identical requests for identical arguments.
        /// </summary>
        public System.Threading.Tasks.Task<getOnstageIntegratorColumnNamesFromFileTemplateResponse> getOnstageIntegratorColumnNamesFromFileTemplateAsync(string arg0, string arg1, string arg2, string arg3, bool arg4, string arg5) {
            getOnstageIntegratorColumnNamesFromFileTemplateRequest inValue = new getOnstageIntegratorColumnNamesFromFileTemplateRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            inValue.arg4 = arg4;
            inValue.arg5 = arg5;
            return ((MaestroMeta)(this)).getOnstageIntegratorColumnNamesFromFileTemplateAsync(inValue);
        }
        
        /// <summary>
        /// Start of a run of dGet operations with the same seven-string request and string-array
        /// result. They differ only in request and response types and the channel member called, so
        /// changing one signature means changing its explicit implementation, both wrappers and its
        /// async implementation together.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        dGetPrimaryKeyColumnsResponse MaestroMeta.dGetPrimaryKeyColumns(dGetPrimaryKeyColumnsRequest request) {
            return base.Channel.dGetPrimaryKeyColumns(request);
        }
        
        /// <summary>
        /// All seven arguments are strings, so the compiler can't catch a misordered call. arg0 to
        /// arg6 are copied position for position.
        /// </summary>
        public string[] dGetPrimaryKeyColumns(string arg0, string arg1, string arg2, string arg3, string arg4, string arg5, string arg6) {
            dGetPrimaryKeyColumnsRequest inValue = new dGetPrimaryKeyColumnsRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            inValue.arg4 = arg4;
            inValue.arg5 = arg5;
            inValue.arg6 = arg6;
            // The result array comes from the service unchanged; an empty array and a null value
            // are both possible outcomes the caller must handle.
            dGetPrimaryKeyColumnsResponse retVal = ((MaestroMeta)(this)).dGetPrimaryKeyColumns(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<dGetPrimaryKeyColumnsResponse> MaestroMeta.dGetPrimaryKeyColumnsAsync(dGetPrimaryKeyColumnsRequest request) {
            return base.Channel.dGetPrimaryKeyColumnsAsync(request);
        }
        
        public System.Threading.Tasks.Task<dGetPrimaryKeyColumnsResponse> dGetPrimaryKeyColumnsAsync(string arg0, string arg1, string arg2, string arg3, string arg4, string arg5, string arg6) {
            dGetPrimaryKeyColumnsRequest inValue = new dGetPrimaryKeyColumnsRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            inValue.arg4 = arg4;
            inValue.arg5 = arg5;
            inValue.arg6 = arg6;
            return ((MaestroMeta)(this)).dGetPrimaryKeyColumnsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        dGetForeignKeyColumnsResponse MaestroMeta.dGetForeignKeyColumns(dGetForeignKeyColumnsRequest request) {
            return base.Channel.dGetForeignKeyColumns(request);
        }
        
        /// <summary>
        /// Same seven-string shape as dGetPrimaryKeyColumns but a separate request type and channel
        /// member, so the two calls share no code path in this client.
        /// </summary>
        public string[] dGetForeignKeyColumns(string arg0, string arg1, string arg2, string arg3, string arg4, string arg5, string arg6) {
            dGetForeignKeyColumnsRequest inValue = new dGetForeignKeyColumnsRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            inValue.arg4 = arg4;
            inValue.arg5 = arg5;
            inValue.arg6 = arg6;
            // Any exception from the service propagates here, the same as for the other lookups.
            dGetForeignKeyColumnsResponse retVal = ((MaestroMeta)(this)).dGetForeignKeyColumns(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<dGetForeignKeyColumnsResponse> MaestroMeta.dGetForeignKeyColumnsAsync(dGetForeignKeyColumnsRequest request) {
            return base.Channel.dGetForeignKeyColumnsAsync(request);
        }
        
        /// <summary>
        /// Builds the request before handing it to the channel, so later changes to the caller's
        /// string variables do not affect the sent values.
        /// </summary>
        public System.Threading.Tasks.Task<dGetForeignKeyColumnsResponse> dGetForeignKeyColumnsAsync(string arg0, string arg1, string arg2, string arg3, string arg4, string arg5, string arg6) {
            dGetForeignKeyColumnsRequest inValue = new dGetForeignKeyColumnsRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            inValue.arg4 = arg4;
            inValue.arg5 = arg5;
            inValue.arg6 = arg6;
            return ((MaestroMeta)(this)).dGetForeignKeyColumnsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        dGetDistributeColumnsResponse MaestroMeta.dGetDistributeColumns(dGetDistributeColumnsRequest request) {
            return base.Channel.dGetDistributeColumns(request);
        }
        
        /// <summary>
        /// Another seven-string lookup returning a string array, forwarded without any local
        /// filtering or ordering.
        /// </summary>
        public string[] dGetDistributeColumns(string arg0, string arg1, string arg2, string arg3, string arg4, string arg5, string arg6) {
            dGetDistributeColumnsRequest inValue = new dGetDistributeColumnsRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            inValue.arg4 = arg4;
            inValue.arg5 = arg5;
            inValue.arg6 = arg6;
            dGetDistributeColumnsResponse retVal = ((MaestroMeta)(this)).dGetDistributeColumns(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<dGetDistributeColumnsResponse> MaestroMeta.dGetDistributeColumnsAsync(dGetDistributeColumnsRequest request) {
            return base.Channel.dGetDistributeColumnsAsync(request);
        }
        
        /// <summary>
        /// Async wrapper with the same field mapping as its blocking form.
        /// </summary>
        public System.Threading.Tasks.Task<dGetDistributeColumnsResponse> dGetDistributeColumnsAsync(string arg0, string arg1, string arg2, string arg3, string arg4, string arg5, string arg6) {
            dGetDistributeColumnsRequest inValue = new dGetDistributeColumnsRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            inValue.arg4 = arg4;
            inValue.arg5 = arg5;
            inValue.arg6 = arg6;
            return ((MaestroMeta)(this)).dGetDistributeColumnsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        dGetIndexColumnsResponse MaestroMeta.dGetIndexColumns(dGetIndexColumnsRequest request) {
            return base.Channel.dGetIndexColumns(request);
        }
        
        /// <summary>
        /// Seven strings in, string array out; the order of the returned names is whatever the
        /// service sends.
        /// </summary>
        public string[] dGetIndexColumns(string arg0, string arg1, string arg2, string arg3, string arg4, string arg5, string arg6) {
            dGetIndexColumnsRequest inValue = new dGetIndexColumnsRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            inValue.arg4 = arg4;
            inValue.arg5 = arg5;
            inValue.arg6 = arg6;
            dGetIndexColumnsResponse retVal = ((MaestroMeta)(this)).dGetIndexColumns(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<dGetIndexColumnsResponse> MaestroMeta.dGetIndexColumnsAsync(dGetIndexColumnsRequest request) {
            return base.Channel.dGetIndexColumnsAsync(request);
        }
        
        /// <summary>
        /// Awaiting yields dGetIndexColumnsResponse rather than the array itself.
        /// </summary>
        public System.Threading.Tasks.Task<dGetIndexColumnsResponse> dGetIndexColumnsAsync(string arg0, string arg1, string arg2, string arg3, string arg4, string arg5, string arg6) {
            dGetIndexColumnsRequest inValue = new dGetIndexColumnsRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            inValue.arg4 = arg4;
            inValue.arg5 = arg5;
            inValue.arg6 = arg6;
            return ((MaestroMeta)(this)).dGetIndexColumnsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        dGetSortColumnsResponse MaestroMeta.dGetSortColumns(dGetSortColumnsRequest request) {
            return base.Channel.dGetSortColumns(request);
        }
        
        /// <summary>
        /// Same seven-string shape. If the order of the returned array matters to the caller, that
        /// order comes only from the service, since nothing here sorts it.
        /// </summary>
        public string[] dGetSortColumns(string arg0, string arg1, string arg2, string arg3, string arg4, string arg5, string arg6) {
            dGetSortColumnsRequest inValue = new dGetSortColumnsRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            inValue.arg4 = arg4;
            inValue.arg5 = arg5;
            inValue.arg6 = arg6;
            dGetSortColumnsResponse retVal = ((MaestroMeta)(this)).dGetSortColumns(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<dGetSortColumnsResponse> MaestroMeta.dGetSortColumnsAsync(dGetSortColumnsRequest request) {
            return base.Channel.dGetSortColumnsAsync(request);
        }
        
        /// <summary>
        /// The async path builds an identical request and returns the response Task unchanged.
        /// </summary>
        public System.Threading.Tasks.Task<dGetSortColumnsResponse> dGetSortColumnsAsync(string arg0, string arg1, string arg2, string arg3, string arg4, string arg5, string arg6) {
            dGetSortColumnsRequest inValue = new dGetSortColumnsRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            inValue.arg4 = arg4;
            inValue.arg5 = arg5;
            inValue.arg6 = arg6;
            return ((MaestroMeta)(this)).dGetSortColumnsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        dGetPseudoColumnsResponse MaestroMeta.dGetPseudoColumns(dGetPseudoColumnsRequest request) {
            return base.Channel.dGetPseudoColumns(request);
        }
        
        /// <summary>
        /// Seven-string lookup returning a string array, passed through with no changes.
        /// </summary>
        public string[] dGetPseudoColumns(string arg0, string arg1, string arg2, string arg3, string arg4, string arg5, string arg6) {
            dGetPseudoColumnsRequest inValue = new dGetPseudoColumnsRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            inValue.arg4 = arg4;
            inValue.arg5 = arg5;
            inValue.arg6 = arg6;
            dGetPseudoColumnsResponse retVal = ((MaestroMeta)(this)).dGetPseudoColumns(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<dGetPseudoColumnsResponse> MaestroMeta.dGetPseudoColumnsAsync(dGetPseudoColumnsRequest request) {
            return base.Channel.dGetPseudoColumnsAsync(request);
        }
        
        public System.Threading.Tasks.Task<dGetPseudoColumnsResponse> dGetPseudoColumnsAsync(string arg0, string arg1, string arg2, string arg3, string arg4, string arg5, string arg6) {
            dGetPseudoColumnsRequest inValue = new dGetPseudoColumnsRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            inValue.arg4 = arg4;
            inValue.arg5 = arg5;
            inValue.arg6 = arg6;
            return ((MaestroMeta)(this)).dGetPseudoColumnsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        dGetUniqueRowCountResponse MaestroMeta.dGetUniqueRowCount(dGetUniqueRowCountRequest request) {
            return base.Channel.dGetUniqueRowCount(request);
        }
        
        /// <summary>
        /// Despite the name, the result is a string array, not a number. Any numeric conversion,
        /// and handling of entries that don't parse, is left to the caller.
        /// </summary>
        public string[] dGetUniqueRowCount(string arg0, string arg1, string arg2, string arg3, string arg4, string arg5, string arg6) {
            dGetUniqueRowCountRequest inValue = new dGetUniqueRowCountRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            inValue.arg4 = arg4;
            inValue.arg5 = arg5;
            inValue.arg6 = arg6;
            dGetUniqueRowCountResponse retVal = ((MaestroMeta)(this)).dGetUniqueRowCount(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<dGetUniqueRowCountResponse> MaestroMeta.dGetUniqueRowCountAsync(dGetUniqueRowCountRequest request) {
            return base.Channel.dGetUniqueRowCountAsync(request);
        }
        
        public System.Threading.Tasks.Task<dGetUniqueRowCountResponse> dGetUniqueRowCountAsync(string arg0, string arg1, string arg2, string arg3, string arg4, string arg5, string arg6) {
            dGetUniqueRowCountRequest inValue = new dGetUniqueRowCountRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            inValue.arg4 = arg4;
            inValue.arg5 = arg5;
            inValue.arg6 = arg6;
            return ((MaestroMeta)(this)).dGetUniqueRowCountAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        dGetPreviewQueryResponse MaestroMeta.dGetPreviewQuery(dGetPreviewQueryRequest request) {
            return base.Channel.dGetPreviewQuery(request);
        }
        
        /// <summary>
        /// Takes the same seven-string prefix as the column lookups plus an int arg7, and returns a
        /// single string rather than an array. The string is handed back as received; this client
        /// does not run or inspect it.
        /// </summary>
        public string dGetPreviewQuery(string arg0, string arg1, string arg2, string arg3, string arg4, string arg5, string arg6, int arg7) {
            dGetPreviewQueryRequest inValue = new dGetPreviewQueryRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            inValue.arg4 = arg4;
            inValue.arg5 = arg5;
            inValue.arg6 = arg6;
            // The int goes last, into arg7, after the seven string fields.
            inValue.arg7 = arg7;
            dGetPreviewQueryResponse retVal = ((MaestroMeta)(this)).dGetPreviewQuery(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<dGetPreviewQueryResponse> MaestroMeta.dGetPreviewQueryAsync(dGetPreviewQueryRequest request) {
            return base.Channel.dGetPreviewQueryAsync(request);
        }
        
        public System.Threading.Tasks.Task<dGetPreviewQueryResponse> dGetPreviewQueryAsync(string arg0, string arg1, string arg2, string arg3, string arg4, string arg5, string arg6, int arg7) {
            dGetPreviewQueryRequest inValue = new dGetPreviewQueryRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            inValue.arg4 = arg4;
            inValue.arg5 = arg5;
            inValue.arg6 = arg6;
            inValue.arg7 = arg7;
            return ((MaestroMeta)(this)).dGetPreviewQueryAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        dGetLimitWhereConditionResponse MaestroMeta.dGetLimitWhereCondition(dGetLimitWhereConditionRequest request) {
            return base.Channel.dGetLimitWhereCondition(request);
        }
        
        /// <summary>
        /// Four strings and an int produce one string. The client does not validate the returned
        /// text, so code that builds a larger statement from it must treat it as received from the
        /// service.
        /// </summary>
        public string dGetLimitWhereCondition(string arg0, string arg1, string arg2, string arg3, int arg4) {
            dGetLimitWhereConditionRequest inValue = new dGetLimitWhereConditionRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            // arg4 is the only non-string argument and keeps its position in the request.
            inValue.arg4 = arg4;
            dGetLimitWhereConditionResponse retVal = ((MaestroMeta)(this)).dGetLimitWhereCondition(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<dGetLimitWhereConditionResponse> MaestroMeta.dGetLimitWhereConditionAsync(dGetLimitWhereConditionRequest request) {
            return base.Channel.dGetLimitWhereConditionAsync(request);
        }
        
        /// <summary>
        /// Mirrors the blocking wrapper field for field and returns the response Task.
        /// </summary>
        public System.Threading.Tasks.Task<dGetLimitWhereConditionResponse> dGetLimitWhereConditionAsync(string arg0, string arg1, string arg2, string arg3, int arg4) {
            dGetLimitWhereConditionRequest inValue = new dGetLimitWhereConditionRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            inValue.arg4 = arg4;
            return ((MaestroMeta)(this)).dGetLimitWhereConditionAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getProperAttributeNameLowerListResponse MaestroMeta.getProperAttributeNameLowerList(getProperAttributeNameLowerListRequest request) {
            return base.Channel.getProperAttributeNameLowerList(request);
        }
        
        /// <summary>
        /// arg2 is a string array assigned to the request as given. The client does not check it
        /// for null or empty, so the outcome for those inputs depends on the channel and service.
        /// </summary>
        public string[] getProperAttributeNameLowerList(string arg0, string arg1, string[] arg2) {
            getProperAttributeNameLowerListRequest inValue = new getProperAttributeNameLowerListRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            getProperAttributeNameLowerListResponse retVal = ((MaestroMeta)(this)).getProperAttributeNameLowerList(inValue);
            // The returned array is independent of arg2 as far as this code goes; nothing here
            // matches entries back to the input positions.
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getProperAttributeNameLowerListResponse> MaestroMeta.getProperAttributeNameLowerListAsync(getProperAttributeNameLowerListRequest request) {
            return base.Channel.getProperAttributeNameLowerListAsync(request);
        }
        
        /// <summary>
        /// Async form with the same three fields, returning the full response Task.
        /// </summary>
        public System.Threading.Tasks.Task<getProperAttributeNameLowerListResponse> getProperAttributeNameLowerListAsync(string arg0, string arg1, string[] arg2) {
            getProperAttributeNameLowerListRequest inValue = new getProperAttributeNameLowerListRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            return ((MaestroMeta)(this)).getProperAttributeNameLowerListAsync(inValue);
        }
        
        /// <summary>
        /// Explicit implementation for the CSV variant, the last operation in this group, again
        /// forwarding the request object straight to base.Channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getProperAttributeNameLowerCSVResponse MaestroMeta.getProperAttributeNameLowerCSV(getProperAttributeNameLowerCSVRequest request) {
            return base.Channel.getProperAttributeNameLowerCSV(request);
        }
        
        /// <summary>
        /// Takes arg2 as a single string instead of an array and still returns a string array. The
        /// client does not split the string, so any splitting happens outside this client.
        /// </summary>
        public string[] getProperAttributeNameLowerCSV(string arg0, string arg1, string arg2) {
            getProperAttributeNameLowerCSVRequest inValue = new getProperAttributeNameLowerCSVRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            // Goes through the cast like every other wrapper; a failure throws here and no array
            // is returned.
            getProperAttributeNameLowerCSVResponse retVal = ((MaestroMeta)(this)).getProperAttributeNameLowerCSV(inValue);
            // The array from @return is returned without changes, null included.
            return retVal.@return;
        }
    }
}
