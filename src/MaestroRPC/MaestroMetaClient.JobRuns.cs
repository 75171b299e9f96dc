/*
 * Exposes remote service operations as ordinary C# methods by passing request messages to a WCF
 * channel. Most operations come in up to three forms. An explicit MaestroMeta implementation hands
 * a ready-made request straight to base.Channel. A public synchronous wrapper builds that request
 * from loose arguments and returns only the response's @return value. A public asynchronous
 * wrapper builds the same request and returns the channel's Task of the whole response. The
 * wrappers reach the explicit members only through a cast to MaestroMeta, so each call ends at the
 * channel that ClientBase manages. Nothing here keeps state of its own or checks an argument.
 */
using System.ComponentModel;
using System.ServiceModel;
using System.Threading.Tasks;
using MaestroRPC;

namespace MaestroRPC
{
    public partial class MaestroMetaClient : ClientBase<MaestroMeta>, MaestroMeta {
        public Task<setDeployedJobFileContentResponse> setDeployedJobFileContentAsync(string arg0, string arg1, string arg2, string arg3, string arg4, string arg5, string arg6, string arg7, string arg8, string arg9, string arg10, string arg11) {
            // A fresh request object is made on every call, so concurrent calls through this
            // client never share or overwrite each other's argument fields.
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
            // The cast is required because the request-taking overload is an explicit interface
            // implementation, which the class type does not expose. Without the cast, overload
            // resolution would see only the string overload here and the call would not compile.
            return ((MaestroMeta)(this)).setDeployedJobFileContentAsync(inValue);
        }
        
        /// <summary>
        /// EditorBrowsable Advanced hides this message-level member from default code completion,
        /// steering callers toward the typed wrappers below. The body does no work of its own. The
        /// request goes to the channel unchanged, and the channel's response, or any exception it
        /// raises, comes back unchanged because nothing here catches.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        setDeployedJobFileMetaResponse MaestroMeta.setDeployedJobFileMeta(setDeployedJobFileMetaRequest request) {
            return base.Channel.setDeployedJobFileMeta(request);
        }
        
        /// <summary>
        /// Synchronous wrapper. It blocks until the channel returns, then unwraps the boolean from
        /// the response message. Its eleven string arguments map positionally onto arg0 through
        /// arg10, so swapping two arguments swaps the request fields with no compile-time warning,
        /// since all share the string type.
        /// </summary>
        public bool setDeployedJobFileMeta(string arg0, string arg1, string arg2, string arg3, string arg4, string arg5, string arg6, string arg7, string arg8, string arg9, string arg10) {
            setDeployedJobFileMetaRequest inValue = new setDeployedJobFileMetaRequest();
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
            // Dispatching through the interface, rather than to base.Channel directly, keeps one
            // path per operation, so a change made in the explicit member also applies to both
            // wrappers.
            setDeployedJobFileMetaResponse retVal = ((MaestroMeta)(this)).setDeployedJobFileMeta(inValue);
            // @return is the generated field holding the operation's result. The @ prefix lets the
            // C# keyword serve as an identifier. If the call throws, this line is never reached
            // and the exception reaches the caller as-is.
            return retVal.@return;
        }
        
        /// <summary>
        /// Asynchronous counterpart of the message-level member above. It returns the channel's
        /// Task directly without awaiting, so any failure surfaces when the caller awaits the Task
        /// rather than inside this method.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Task<setDeployedJobFileMetaResponse> MaestroMeta.setDeployedJobFileMetaAsync(setDeployedJobFileMetaRequest request) {
            return base.Channel.setDeployedJobFileMetaAsync(request);
        }
        
        public Task<setDeployedJobFileMetaResponse> setDeployedJobFileMetaAsync(string arg0, string arg1, string arg2, string arg3, string arg4, string arg5, string arg6, string arg7, string arg8, string arg9, string arg10) {
            setDeployedJobFileMetaRequest inValue = new setDeployedJobFileMetaRequest();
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
            // Nothing runs after this return, so the request object is not touched again once it
            // is handed over.
            return ((MaestroMeta)(this)).setDeployedJobFileMetaAsync(inValue);
        }
        
        /// <summary>
        /// Message-level member for the delete operation. It forwards the request straight to the
        /// channel.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        deleteDeployedJobFileResponse MaestroMeta.deleteDeployedJobFile(deleteDeployedJobFileRequest request) {
            return base.Channel.deleteDeployedJobFile(request);
        }
        
        /// <summary>
        /// For example, deleteDeployedJobFile("a", "b", "c", "d") builds a request with arg0 = "a"
        /// through arg3 = "d", sends it, and returns the response's boolean. Null or empty strings
        /// are copied in unchanged, because no check happens here.
        /// </summary>
        public bool deleteDeployedJobFile(string arg0, string arg1, string arg2, string arg3) {
            deleteDeployedJobFileRequest inValue = new deleteDeployedJobFileRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            // The boolean in the response is the only part of the reply this wrapper passes back.
            // Any other content the response type may carry is discarded here.
            deleteDeployedJobFileResponse retVal = ((MaestroMeta)(this)).deleteDeployedJobFile(inValue);
            return retVal.@return;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Task<deleteDeployedJobFileResponse> MaestroMeta.deleteDeployedJobFileAsync(deleteDeployedJobFileRequest request) {
            return base.Channel.deleteDeployedJobFileAsync(request);
        }
        
        /// <summary>
        /// Takes the same four arguments as the synchronous delete, but returns the response Task
        /// unawaited.
        /// </summary>
        public Task<deleteDeployedJobFileResponse> deleteDeployedJobFileAsync(string arg0, string arg1, string arg2, string arg3) {
            deleteDeployedJobFileRequest inValue = new deleteDeployedJobFileRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            return ((MaestroMeta)(this)).deleteDeployedJobFileAsync(inValue);
        }
        
        /// <summary>
        /// Forwards the request for the repeat check straight to the channel.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        isJobRepeatedResponse MaestroMeta.isJobRepeated(isJobRepeatedRequest request) {
            return base.Channel.isJobRepeated(request);
        }
        
        public bool isJobRepeated(string arg0, string arg1, string arg2, string arg3) {
            isJobRepeatedRequest inValue = new isJobRepeatedRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            // Sync and async variants share the request type, so a field added to the request has
            // to be filled in both wrappers for the two paths to send the same data.
            isJobRepeatedResponse retVal = ((MaestroMeta)(this)).isJobRepeated(inValue);
            return retVal.@return;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Task<isJobRepeatedResponse> MaestroMeta.isJobRepeatedAsync(isJobRepeatedRequest request) {
            return base.Channel.isJobRepeatedAsync(request);
        }
        
        /// <summary>
        /// Asynchronous form of the four-argument boolean query. It resolves to the full response
        /// message.
        /// </summary>
        public Task<isJobRepeatedResponse> isJobRepeatedAsync(string arg0, string arg1, string arg2, string arg3) {
            isJobRepeatedRequest inValue = new isJobRepeatedRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            return ((MaestroMeta)(this)).isJobRepeatedAsync(inValue);
        }
        
        /// <summary>
        /// Forwards the three-field request to the channel and returns the typed response.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        getDependentJobsResponse MaestroMeta.getDependentJobs(getDependentJobsRequest request) {
            return base.Channel.getDependentJobs(request);
        }
        
        /// <summary>
        /// Returns a string array taken directly from the response. The same array object is handed
        /// to the caller without copying. Whether it can be null or empty depends on what the
        /// channel deserializes, because nothing here substitutes a default.
        /// </summary>
        public string[] getDependentJobs(string arg0, string arg1, string arg2) {
            getDependentJobsRequest inValue = new getDependentJobsRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            getDependentJobsResponse retVal = ((MaestroMeta)(this)).getDependentJobs(inValue);
            // Callers that index into or loop over this result should be ready for whatever the
            // response holds, since the array is passed through untouched.
            return retVal.@return;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Task<getDependentJobsResponse> MaestroMeta.getDependentJobsAsync(getDependentJobsRequest request) {
            return base.Channel.getDependentJobsAsync(request);
        }
        
        public Task<getDependentJobsResponse> getDependentJobsAsync(string arg0, string arg1, string arg2) {
            getDependentJobsRequest inValue = new getDependentJobsRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            return ((MaestroMeta)(this)).getDependentJobsAsync(inValue);
        }
        
        /// <summary>
        /// Message-level member for a three-argument query that returns a single string.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        getDependencyItemResponse MaestroMeta.getDependencyItem(getDependencyItemRequest request) {
            return base.Channel.getDependencyItem(request);
        }
        
        public string getDependencyItem(string arg0, string arg1, string arg2) {
            getDependencyItemRequest inValue = new getDependencyItemRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            getDependencyItemResponse retVal = ((MaestroMeta)(this)).getDependencyItem(inValue);
            return retVal.@return;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Task<getDependencyItemResponse> MaestroMeta.getDependencyItemAsync(getDependencyItemRequest request) {
            return base.Channel.getDependencyItemAsync(request);
        }
        
        /// <summary>
        /// Asynchronous variant of the single-string query. It does not unwrap the result.
        /// </summary>
        public Task<getDependencyItemResponse> getDependencyItemAsync(string arg0, string arg1, string arg2) {
            getDependencyItemRequest inValue = new getDependencyItemRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            return ((MaestroMeta)(this)).getDependencyItemAsync(inValue);
        }
        
        /// <summary>
        /// Forwards the three-field run request to the channel.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        runJobResponse MaestroMeta.runJob(runJobRequest request) {
            return base.Channel.runJob(request);
        }
        
        /// <summary>
        /// Returns a string from the service rather than a number, unlike the runJobAndGetRunNumber
        /// family below, which returns a long.
        /// </summary>
        public string runJob(string arg0, string arg1, string arg2) {
            runJobRequest inValue = new runJobRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            runJobResponse retVal = ((MaestroMeta)(this)).runJob(inValue);
            return retVal.@return;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Task<runJobResponse> MaestroMeta.runJobAsync(runJobRequest request) {
            return base.Channel.runJobAsync(request);
        }
        
        public Task<runJobResponse> runJobAsync(string arg0, string arg1, string arg2) {
            runJobRequest inValue = new runJobRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            return ((MaestroMeta)(this)).runJobAsync(inValue);
        }
        
        /// <summary>
        /// Forwards the six-field V2 request. The request type differs from
        /// runJobAndGetRunNumber's, so the two are distinct operations on the channel, not
        /// overloads.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        runJobAndGetRunNumberV2Response MaestroMeta.runJobAndGetRunNumberV2(runJobAndGetRunNumberV2Request request) {
            return base.Channel.runJobAndGetRunNumberV2(request);
        }
        
        public long runJobAndGetRunNumberV2(string arg0, string arg1, string arg2, int arg3, int arg4, string arg5) {
            runJobAndGetRunNumberV2Request inValue = new runJobAndGetRunNumberV2Request();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            // The int fields are copied as-is, with no range check, so negative or zero values
            // reach the service unchanged.
            inValue.arg3 = arg3;
            inValue.arg4 = arg4;
            inValue.arg5 = arg5;
            runJobAndGetRunNumberV2Response retVal = ((MaestroMeta)(this)).runJobAndGetRunNumberV2(inValue);
            return retVal.@return;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Task<runJobAndGetRunNumberV2Response> MaestroMeta.runJobAndGetRunNumberV2Async(runJobAndGetRunNumberV2Request request) {
            return base.Channel.runJobAndGetRunNumberV2Async(request);
        }
        
        /// <summary>
        /// Asynchronous V2 wrapper. Same six positional arguments. Awaiting yields the response
        /// holding the long.
        /// </summary>
        public Task<runJobAndGetRunNumberV2Response> runJobAndGetRunNumberV2Async(string arg0, string arg1, string arg2, int arg3, int arg4, string arg5) {
            runJobAndGetRunNumberV2Request inValue = new runJobAndGetRunNumberV2Request();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            inValue.arg4 = arg4;
            inValue.arg5 = arg5;
            return ((MaestroMeta)(this)).runJobAndGetRunNumberV2Async(inValue);
        }
        
        /// <summary>
        /// Forwards the five-field request to the channel.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        runJobAndGetRunNumberResponse MaestroMeta.runJobAndGetRunNumber(runJobAndGetRunNumberRequest request) {
            return base.Channel.runJobAndGetRunNumber(request);
        }
        
        /// <summary>
        /// Same first five parameters as the V2 form, but without the trailing string, and it is
        /// sent as a separate request type. The long result is unwrapped from the response.
        /// </summary>
        public long runJobAndGetRunNumber(string arg0, string arg1, string arg2, int arg3, int arg4) {
            runJobAndGetRunNumberRequest inValue = new runJobAndGetRunNumberRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            inValue.arg4 = arg4;
            runJobAndGetRunNumberResponse retVal = ((MaestroMeta)(this)).runJobAndGetRunNumber(inValue);
            return retVal.@return;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Task<runJobAndGetRunNumberResponse> MaestroMeta.runJobAndGetRunNumberAsync(runJobAndGetRunNumberRequest request) {
            return base.Channel.runJobAndGetRunNumberAsync(request);
        }
        
        /// <summary>
        /// Asynchronous five-argument form. It resolves to the full response message.
        /// </summary>
        public Task<runJobAndGetRunNumberResponse> runJobAndGetRunNumberAsync(string arg0, string arg1, string arg2, int arg3, int arg4) {
            runJobAndGetRunNumberRequest inValue = new runJobAndGetRunNumberRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            inValue.arg4 = arg4;
            return ((MaestroMeta)(this)).runJobAndGetRunNumberAsync(inValue);
        }
        
        /// <summary>
        /// Separate operation with the same parameter shape as runJobAndGetRunNumber. The request
        /// type, not the signature, decides which remote operation is invoked.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        runJobAndGetRunNumberSlaveResponse MaestroMeta.runJobAndGetRunNumberSlave(runJobAndGetRunNumberSlaveRequest request) {
            return base.Channel.runJobAndGetRunNumberSlave(request);
        }
        
        /// <summary>
        /// Because its signature matches runJobAndGetRunNumber exactly, calling the wrong one of
        /// the two compiles without complaint. The method name alone selects the operation.
        /// </summary>
        public long runJobAndGetRunNumberSlave(string arg0, string arg1, string arg2, int arg3, int arg4) {
            runJobAndGetRunNumberSlaveRequest inValue = new runJobAndGetRunNumberSlaveRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            inValue.arg4 = arg4;
            runJobAndGetRunNumberSlaveResponse retVal = ((MaestroMeta)(this)).runJobAndGetRunNumberSlave(inValue);
            return retVal.@return;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Task<runJobAndGetRunNumberSlaveResponse> MaestroMeta.runJobAndGetRunNumberSlaveAsync(runJobAndGetRunNumberSlaveRequest request) {
            return base.Channel.runJobAndGetRunNumberSlaveAsync(request);
        }
        
        public Task<runJobAndGetRunNumberSlaveResponse> runJobAndGetRunNumberSlaveAsync(string arg0, string arg1, string arg2, int arg3, int arg4) {
            runJobAndGetRunNumberSlaveRequest inValue = new runJobAndGetRunNumberSlaveRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            inValue.arg4 = arg4;
            return ((MaestroMeta)(this)).runJobAndGetRunNumberSlaveAsync(inValue);
        }
        
        /// <summary>
        /// Forwards the halt request to the channel.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        haltBatchResponse MaestroMeta.haltBatch(haltBatchRequest request) {
            return base.Channel.haltBatch(request);
        }
        
        /// <summary>
        /// The third argument is a long, not a string. A long returned by one of the run-number
        /// methods can be passed here with no conversion.
        /// </summary>
        public bool haltBatch(string arg0, string arg1, long arg2) {
            haltBatchRequest inValue = new haltBatchRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            // The long is stored as-is. A zero or negative value is not rejected on this side.
            inValue.arg2 = arg2;
            haltBatchResponse retVal = ((MaestroMeta)(this)).haltBatch(inValue);
            return retVal.@return;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Task<haltBatchResponse> MaestroMeta.haltBatchAsync(haltBatchRequest request) {
            return base.Channel.haltBatchAsync(request);
        }
        
        public Task<haltBatchResponse> haltBatchAsync(string arg0, string arg1, long arg2) {
            haltBatchRequest inValue = new haltBatchRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            return ((MaestroMeta)(this)).haltBatchAsync(inValue);
        }
        
        /// <summary>
        /// Forwards the three-string request to the channel.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        isBatchRunningResponse MaestroMeta.isBatchRunning(isBatchRunningRequest request) {
            return base.Channel.isBatchRunning(request);
        }
        
        /// <summary>
        /// Returns the boolean from the response. Note that it takes three strings and no long,
        /// unlike haltBatch, so callers pass whatever string form the service expects.
        /// </summary>
        public bool isBatchRunning(string arg0, string arg1, string arg2) {
            isBatchRunningRequest inValue = new isBatchRunningRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            isBatchRunningResponse retVal = ((MaestroMeta)(this)).isBatchRunning(inValue);
            return retVal.@return;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Task<isBatchRunningResponse> MaestroMeta.isBatchRunningAsync(isBatchRunningRequest request) {
            return base.Channel.isBatchRunningAsync(request);
        }
        
        /// <summary>
        /// Asynchronous form of the three-string boolean query.
        /// </summary>
        public Task<isBatchRunningResponse> isBatchRunningAsync(string arg0, string arg1, string arg2) {
            isBatchRunningRequest inValue = new isBatchRunningRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            return ((MaestroMeta)(this)).isBatchRunningAsync(inValue);
        }
        
        /// <summary>
        /// Message-level member for a three-string boolean query.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        connectionExistsResponse MaestroMeta.connectionExists(connectionExistsRequest request) {
            return base.Channel.connectionExists(request);
        }
        
        /// <summary>
        /// Builds a three-field request and returns the boolean reply. A missing match and a
        /// communication failure are not merged here: the first comes back as a value, the second
        /// as an exception from the channel.
        /// </summary>
        public bool connectionExists(string arg0, string arg1, string arg2) {
            connectionExistsRequest inValue = new connectionExistsRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            connectionExistsResponse retVal = ((MaestroMeta)(this)).connectionExists(inValue);
            return retVal.@return;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Task<connectionExistsResponse> MaestroMeta.connectionExistsAsync(connectionExistsRequest request) {
            return base.Channel.connectionExistsAsync(request);
        }
        
        /// <summary>
        /// Asynchronous form. It does not catch anything, so channel faults appear when the Task is
        /// awaited.
        /// </summary>
        public Task<connectionExistsResponse> connectionExistsAsync(string arg0, string arg1, string arg2) {
            connectionExistsRequest inValue = new connectionExistsRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            return ((MaestroMeta)(this)).connectionExistsAsync(inValue);
        }
        
        /// <summary>
        /// Forwards the two-field request to the channel.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        getControlTestMetaResponse MaestroMeta.getControlTestMeta(getControlTestMetaRequest request) {
            return base.Channel.getControlTestMeta(request);
        }
        
        /// <summary>
        /// Returns the string array from the response, passed through without copying or a null
        /// check.
        /// </summary>
        public string[] getControlTestMeta(string arg0, string arg1) {
            getControlTestMetaRequest inValue = new getControlTestMetaRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            getControlTestMetaResponse retVal = ((MaestroMeta)(this)).getControlTestMeta(inValue);
            return retVal.@return;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Task<getControlTestMetaResponse> MaestroMeta.getControlTestMetaAsync(getControlTestMetaRequest request) {
            return base.Channel.getControlTestMetaAsync(request);
        }
        
        /// <summary>
        /// Asynchronous two-argument form that returns the whole response.
        /// </summary>
        public Task<getControlTestMetaResponse> getControlTestMetaAsync(string arg0, string arg1) {
            getControlTestMetaRequest inValue = new getControlTestMetaRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            return ((MaestroMeta)(this)).getControlTestMetaAsync(inValue);
        }
        
        /// <summary>
        /// Forwards the eleven-field request to the channel.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        deployControlTestResponse MaestroMeta.deployControlTest(deployControlTestRequest request) {
            return base.Channel.deployControlTest(request);
        }
        
        public long deployControlTest(string arg0, string arg1, long arg2, string arg3, string arg4, string arg5, double arg6, string arg7, string arg8, string arg9, string arg10) {
            deployControlTestRequest inValue = new deployControlTestRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            inValue.arg4 = arg4;
            inValue.arg5 = arg5;
            // The double is copied bit for bit. NaN or infinity would pass through this code
            // unchanged.
            inValue.arg6 = arg6;
            inValue.arg7 = arg7;
            inValue.arg8 = arg8;
            inValue.arg9 = arg9;
            inValue.arg10 = arg10;
            deployControlTestResponse retVal = ((MaestroMeta)(this)).deployControlTest(inValue);
            return retVal.@return;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Task<deployControlTestResponse> MaestroMeta.deployControlTestAsync(deployControlTestRequest request) {
            return base.Channel.deployControlTestAsync(request);
        }
        
        /// <summary>
        /// Asynchronous form with the same eleven typed positions as the synchronous wrapper.
        /// </summary>
        public Task<deployControlTestResponse> deployControlTestAsync(string arg0, string arg1, long arg2, string arg3, string arg4, string arg5, double arg6, string arg7, string arg8, string arg9, string arg10) {
            deployControlTestRequest inValue = new deployControlTestRequest();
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
            return ((MaestroMeta)(this)).deployControlTestAsync(inValue);
        }
        
        /// <summary>
        /// Forwards the empty request to the channel.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        clientTestResponse MaestroMeta.clientTest(clientTestRequest request) {
            return base.Channel.clientTest(request);
        }
        
        /// <summary>
        /// Takes no arguments. It still builds a request object, because the channel contract is
        /// message-based and every call needs a request instance.
        /// </summary>
        public string clientTest() {
            // The request has no fields to fill, so it is sent exactly as constructed.
            clientTestRequest inValue = new clientTestRequest();
            clientTestResponse retVal = ((MaestroMeta)(this)).clientTest(inValue);
            return retVal.@return;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Task<clientTestResponse> MaestroMeta.clientTestAsync(clientTestRequest request) {
            return base.Channel.clientTestAsync(request);
        }
        
        public Task<clientTestResponse> clientTestAsync() {
            clientTestRequest inValue = new clientTestRequest();
            return ((MaestroMeta)(this)).clientTestAsync(inValue);
        }
        
        /// <summary>
        /// Forwards the two-field request to the channel.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        getMaestroLibraryFileNamesResponse MaestroMeta.getMaestroLibraryFileNames(getMaestroLibraryFileNamesRequest request) {
            return base.Channel.getMaestroLibraryFileNames(request);
        }
        
        /// <summary>
        /// Returns the string array from the response without copying it.
        /// </summary>
        public string[] getMaestroLibraryFileNames(string arg0, string arg1) {
            getMaestroLibraryFileNamesRequest inValue = new getMaestroLibraryFileNamesRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            getMaestroLibraryFileNamesResponse retVal = ((MaestroMeta)(this)).getMaestroLibraryFileNames(inValue);
            return retVal.@return;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Task<getMaestroLibraryFileNamesResponse> MaestroMeta.getMaestroLibraryFileNamesAsync(getMaestroLibraryFileNamesRequest request) {
            return base.Channel.getMaestroLibraryFileNamesAsync(request);
        }
        
        public Task<getMaestroLibraryFileNamesResponse> getMaestroLibraryFileNamesAsync(string arg0, string arg1) {
            getMaestroLibraryFileNamesRequest inValue = new getMaestroLibraryFileNamesRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            return ((MaestroMeta)(this)).getMaestroLibraryFileNamesAsync(inValue);
        }
        
        /// <summary>
        /// Forwards the three-field request to the channel. The member name is used exactly as the
        /// contract spells it.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        getMaestrJdbcFileResponse MaestroMeta.getMaestrJdbcFile(getMaestrJdbcFileRequest request) {
            return base.Channel.getMaestrJdbcFile(request);
        }
        
        /// <summary>
        /// Returns raw bytes from the response. The whole array arrives in one response message, so
        /// a large payload is held in memory at once.
        /// </summary>
        public byte[] getMaestrJdbcFile(string arg0, string arg1, string arg2) {
            getMaestrJdbcFileRequest inValue = new getMaestrJdbcFileRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            getMaestrJdbcFileResponse retVal = ((MaestroMeta)(this)).getMaestrJdbcFile(inValue);
            // The byte array is returned as received, with no length or null check on this side.
            return retVal.@return;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Task<getMaestrJdbcFileResponse> MaestroMeta.getMaestrJdbcFileAsync(getMaestrJdbcFileRequest request) {
            return base.Channel.getMaestrJdbcFileAsync(request);
        }
        
        public Task<getMaestrJdbcFileResponse> getMaestrJdbcFileAsync(string arg0, string arg1, string arg2) {
            getMaestrJdbcFileRequest inValue = new getMaestrJdbcFileRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            return ((MaestroMeta)(this)).getMaestrJdbcFileAsync(inValue);
        }
        
        /// <summary>
        /// Forwards the four-field request to the channel.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        getMaestroResultSetResponse MaestroMeta.getMaestroResultSet(getMaestroResultSetRequest request) {
            return base.Channel.getMaestroResultSet(request);
        }
        
        /// <summary>
        /// Takes four strings and returns the string array found in the response.
        /// </summary>
        public string[] getMaestroResultSet(string arg0, string arg1, string arg2, string arg3) {
            getMaestroResultSetRequest inValue = new getMaestroResultSetRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            getMaestroResultSetResponse retVal = ((MaestroMeta)(this)).getMaestroResultSet(inValue);
            return retVal.@return;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Task<getMaestroResultSetResponse> MaestroMeta.getMaestroResultSetAsync(getMaestroResultSetRequest request) {
            return base.Channel.getMaestroResultSetAsync(request);
        }
        
        /// <summary>
        /// Asynchronous four-argument form that returns the whole response.
        /// </summary>
        public Task<getMaestroResultSetResponse> getMaestroResultSetAsync(string arg0, string arg1, string arg2, string arg3) {
            getMaestroResultSetRequest inValue = new getMaestroResultSetRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            return ((MaestroMeta)(this)).getMaestroResultSetAsync(inValue);
        }
        
        /// <summary>
        /// Forwards the three-field request to the channel under the contract's upper-case
        /// operation name.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        META_ONSTAGE_GET_JDBC_AGENTResponse MaestroMeta.META_ONSTAGE_GET_JDBC_AGENT(META_ONSTAGE_GET_JDBC_AGENTRequest request) {
            return base.Channel.META_ONSTAGE_GET_JDBC_AGENT(request);
        }
        
        /// <summary>
        /// Returns a single string from the response. The upper-case name is kept because it must
        /// match the interface member.
        /// </summary>
        public string META_ONSTAGE_GET_JDBC_AGENT(string arg0, string arg1, string arg2) {
            META_ONSTAGE_GET_JDBC_AGENTRequest inValue = new META_ONSTAGE_GET_JDBC_AGENTRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            META_ONSTAGE_GET_JDBC_AGENTResponse retVal = ((MaestroMeta)(this)).META_ONSTAGE_GET_JDBC_AGENT(inValue);
            return retVal.@return;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Task<META_ONSTAGE_GET_JDBC_AGENTResponse> MaestroMeta.META_ONSTAGE_GET_JDBC_AGENTAsync(META_ONSTAGE_GET_JDBC_AGENTRequest request) {
            return base.Channel.META_ONSTAGE_GET_JDBC_AGENTAsync(request);
        }
        
        /// <summary>
        /// Asynchronous form of the three-argument call.
        /// </summary>
        public Task<META_ONSTAGE_GET_JDBC_AGENTResponse> META_ONSTAGE_GET_JDBC_AGENTAsync(string arg0, string arg1, string arg2) {
            META_ONSTAGE_GET_JDBC_AGENTRequest inValue = new META_ONSTAGE_GET_JDBC_AGENTRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            return ((MaestroMeta)(this)).META_ONSTAGE_GET_JDBC_AGENTAsync(inValue);
        }
        
        /// <summary>
        /// Forwards the two-field request to the channel.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        CONTROL_SYNC_CONNECTIONResponse MaestroMeta.CONTROL_SYNC_CONNECTION(CONTROL_SYNC_CONNECTIONRequest request) {
            return base.Channel.CONTROL_SYNC_CONNECTION(request);
        }
        
        public string CONTROL_SYNC_CONNECTION(string arg0, string arg1) {
            CONTROL_SYNC_CONNECTIONRequest inValue = new CONTROL_SYNC_CONNECTIONRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            CONTROL_SYNC_CONNECTIONResponse retVal = ((MaestroMeta)(this)).CONTROL_SYNC_CONNECTION(inValue);
            return retVal.@return;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Task<CONTROL_SYNC_CONNECTIONResponse> MaestroMeta.CONTROL_SYNC_CONNECTIONAsync(CONTROL_SYNC_CONNECTIONRequest request) {
            return base.Channel.CONTROL_SYNC_CONNECTIONAsync(request);
        }
        
        /// <summary>
        /// Asynchronous two-argument form that resolves to the full response.
        /// </summary>
        public Task<CONTROL_SYNC_CONNECTIONResponse> CONTROL_SYNC_CONNECTIONAsync(string arg0, string arg1) {
            CONTROL_SYNC_CONNECTIONRequest inValue = new CONTROL_SYNC_CONNECTIONRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            return ((MaestroMeta)(this)).CONTROL_SYNC_CONNECTIONAsync(inValue);
        }
        
        /// <summary>
        /// Forwards the two-field request to the channel and returns its typed response.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        GET_SYNC_VERSION_COUNTERResponse MaestroMeta.GET_SYNC_VERSION_COUNTER(GET_SYNC_VERSION_COUNTERRequest request) {
            return base.Channel.GET_SYNC_VERSION_COUNTER(request);
        }
        
        /// <summary>
        /// Returns a long counter value unwrapped from the response. Two calls may return different
        /// values. Comparing them only makes sense if both reads use the same two arguments.
        /// </summary>
        public long GET_SYNC_VERSION_COUNTER(string arg0, string arg1) {
            GET_SYNC_VERSION_COUNTERRequest inValue = new GET_SYNC_VERSION_COUNTERRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            GET_SYNC_VERSION_COUNTERResponse retVal = ((MaestroMeta)(this)).GET_SYNC_VERSION_COUNTER(inValue);
            // A long result has no null state, so the value returned is always a number, whatever
            // the service meant by it.
            return retVal.@return;
        }
        
        /// <summary>
        /// Message-level asynchronous member. Callers reach it only through a MaestroMeta
        /// reference, because it is an explicit interface implementation.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Task<GET_SYNC_VERSION_COUNTERResponse> MaestroMeta.GET_SYNC_VERSION_COUNTERAsync(GET_SYNC_VERSION_COUNTERRequest request) {
            return base.Channel.GET_SYNC_VERSION_COUNTERAsync(request);
        }
    }
}
