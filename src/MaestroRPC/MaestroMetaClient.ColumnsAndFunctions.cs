/*
 * Relays remote operations of the MaestroMeta contract through a WCF ClientBase proxy, with
 * compiler warning 1591 (missing XML documentation) switched off for the public members. Most
 * operations appear three ways: an explicit interface member that hands a request message to
 * base.Channel, a public synchronous overload that copies positional arguments into a new request
 * object and returns the unwrapped @return value, and a public Async overload that builds the same
 * request but returns the whole response wrapper in a Task. The public overloads reach the
 * explicit members only by casting this to MaestroMeta, so every call ends at the channel held by
 * ClientBase.
 */
#pragma warning disable 1591

namespace MaestroRPC {
    public partial class MaestroMetaClient : System.ServiceModel.ClientBase<MaestroMeta>, MaestroMeta {
        
        public System.Threading.Tasks.Task<getSpecialColumnsSnowClusterResponse> getSpecialColumnsSnowClusterAsync(string arg0, string arg1, string arg2, string arg3, string arg4, string arg5, string arg6) {
            // Each call creates its own request object, so concurrent calls share no argument
            // state here. The only thing they share is the channel behind the interface call.
            getSpecialColumnsSnowClusterRequest inValue = new getSpecialColumnsSnowClusterRequest();
            // Argument positions map one to one onto request fields. For example, a call with
            // ("a","b","c","d","e","f","g") sets arg0 to "a" through arg6 to "g". Swapping two
            // arguments at the call site therefore changes which field the service receives them
            // in.
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            inValue.arg4 = arg4;
            inValue.arg5 = arg5;
            inValue.arg6 = arg6;
            // The cast is needed because the request-taking overload is an explicit interface
            // implementation and is invisible through the class type. Without the cast this call
            // would not compile.
            return ((MaestroRPC.MaestroMeta)(this)).getSpecialColumnsSnowClusterAsync(inValue);
        }
        
        /// <summary>
        /// Explicit contract member that passes the caller's request unchanged to base.Channel, the
        /// typed channel supplied by ClientBase. Serialization and transport happen there, not in
        /// this class. EditorBrowsableState.Advanced keeps it out of the default IntelliSense list,
        /// which favors the string overload.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getMppColumnNamesViewResponse MaestroRPC.MaestroMeta.getMppColumnNamesView(getMppColumnNamesViewRequest request) {
            // Exceptions raised by the channel call, such as service faults or communication
            // errors, propagate to the caller unchanged because nothing here catches them.
            return base.Channel.getMppColumnNamesView(request);
        }
        
        /// <summary>
        /// Synchronous wrapper that blocks until the remote getMppColumnNamesView call completes,
        /// then returns only the string array carried in the response.
        /// </summary>
        public string[] getMppColumnNamesView(string arg0, string arg1, string arg2, string arg3, string arg4, string arg5, string arg6) {
            getMppColumnNamesViewRequest inValue = new getMppColumnNamesViewRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            inValue.arg4 = arg4;
            inValue.arg5 = arg5;
            inValue.arg6 = arg6;
            // @return escapes the C# keyword return, which is the name of the response member
            // holding the result. Reading it strips the wrapper, so the caller gets the array
            // exactly as the service sent it, empty or not.
            return ((MaestroRPC.MaestroMeta)(this)).getMppColumnNamesView(inValue).@return;
        }
        
        /// <summary>
        /// Task-based form of the explicit member above. It returns the channel's task without
        /// awaiting it, so no continuation or error handling runs in this class.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getMppColumnNamesViewResponse> MaestroRPC.MaestroMeta.getMppColumnNamesViewAsync(getMppColumnNamesViewRequest request) {
            return base.Channel.getMppColumnNamesViewAsync(request);
        }
        
        public System.Threading.Tasks.Task<getMppColumnNamesViewResponse> getMppColumnNamesViewAsync(string arg0, string arg1, string arg2, string arg3, string arg4, string arg5, string arg6) {
            // A separate request instance from the synchronous path, filled the same way. Changes
            // to the argument order must be made in both wrappers to keep them consistent.
            getMppColumnNamesViewRequest inValue = new getMppColumnNamesViewRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            inValue.arg4 = arg4;
            inValue.arg5 = arg5;
            inValue.arg6 = arg6;
            return ((MaestroRPC.MaestroMeta)(this)).getMppColumnNamesViewAsync(inValue);
        }
        
        /// <summary>
        /// Explicit member for getOnstageIntegratorColumnNamesFromTableTemplate. It sends the
        /// request message through the ClientBase channel with no checks on its fields.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getOnstageIntegratorColumnNamesFromTableTemplateResponse MaestroRPC.MaestroMeta.getOnstageIntegratorColumnNamesFromTableTemplate(getOnstageIntegratorColumnNamesFromTableTemplateRequest request) {
            // Whatever response object the channel produces is returned directly, and the
            // synchronous wrapper below reads @return from it.
            return base.Channel.getOnstageIntegratorColumnNamesFromTableTemplate(request);
        }
        
        /// <summary>
        /// Seven-string synchronous wrapper that returns the array from the table-template
        /// operation. Arguments are matched to the service purely by position, arg0 through arg6.
        /// </summary>
        public string[] getOnstageIntegratorColumnNamesFromTableTemplate(string arg0, string arg1, string arg2, string arg3, string arg4, string arg5, string arg6) {
            getOnstageIntegratorColumnNamesFromTableTemplateRequest inValue = new getOnstageIntegratorColumnNamesFromTableTemplateRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            inValue.arg4 = arg4;
            inValue.arg5 = arg5;
            inValue.arg6 = arg6;
            // Unwraps @return, so this method's return type is string[] rather than the response
            // class used by the async form.
            return ((MaestroRPC.MaestroMeta)(this)).getOnstageIntegratorColumnNamesFromTableTemplate(inValue).@return;
        }
        
        /// <summary>
        /// Async explicit member for the table-template operation. The channel's task is passed
        /// through as-is.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getOnstageIntegratorColumnNamesFromTableTemplateResponse> MaestroRPC.MaestroMeta.getOnstageIntegratorColumnNamesFromTableTemplateAsync(getOnstageIntegratorColumnNamesFromTableTemplateRequest request) {
            return base.Channel.getOnstageIntegratorColumnNamesFromTableTemplateAsync(request);
        }
        
        /// <summary>
        /// Async wrapper taking the same seven strings as its synchronous twin. It returns the
        /// response wrapper, not the bare array.
        /// </summary>
        public System.Threading.Tasks.Task<getOnstageIntegratorColumnNamesFromTableTemplateResponse> getOnstageIntegratorColumnNamesFromTableTemplateAsync(string arg0, string arg1, string arg2, string arg3, string arg4, string arg5, string arg6) {
            getOnstageIntegratorColumnNamesFromTableTemplateRequest inValue = new getOnstageIntegratorColumnNamesFromTableTemplateRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            inValue.arg4 = arg4;
            inValue.arg5 = arg5;
            inValue.arg6 = arg6;
            return ((MaestroRPC.MaestroMeta)(this)).getOnstageIntegratorColumnNamesFromTableTemplateAsync(inValue);
        }
        
        /// <summary>
        /// Explicit member for getOnstageIntegratorColumnNamesFromQuery. It forwards the request
        /// message, whose shape differs from the table-template request because it carries only
        /// four fields.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getOnstageIntegratorColumnNamesFromQueryResponse MaestroRPC.MaestroMeta.getOnstageIntegratorColumnNamesFromQuery(getOnstageIntegratorColumnNamesFromQueryRequest request) {
            return base.Channel.getOnstageIntegratorColumnNamesFromQuery(request);
        }
        
        /// <summary>
        /// Four-string wrapper that returns the column-name array produced by the query-based
        /// operation. Unlike the table-template variant it fills only arg0 to arg3.
        /// </summary>
        public string[] getOnstageIntegratorColumnNamesFromQuery(string arg0, string arg1, string arg2, string arg3) {
            getOnstageIntegratorColumnNamesFromQueryRequest inValue = new getOnstageIntegratorColumnNamesFromQueryRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            // The call blocks the calling thread until the response arrives, then hands back its
            // @return array.
            return ((MaestroRPC.MaestroMeta)(this)).getOnstageIntegratorColumnNamesFromQuery(inValue).@return;
        }
        
        /// <summary>
        /// Task-returning explicit member for the query-based column-name operation, relayed
        /// directly to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getOnstageIntegratorColumnNamesFromQueryResponse> MaestroRPC.MaestroMeta.getOnstageIntegratorColumnNamesFromQueryAsync(getOnstageIntegratorColumnNamesFromQueryRequest request) {
            return base.Channel.getOnstageIntegratorColumnNamesFromQueryAsync(request);
        }
        
        public System.Threading.Tasks.Task<getOnstageIntegratorColumnNamesFromQueryResponse> getOnstageIntegratorColumnNamesFromQueryAsync(string arg0, string arg1, string arg2, string arg3) {
            getOnstageIntegratorColumnNamesFromQueryRequest inValue = new getOnstageIntegratorColumnNamesFromQueryRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            return ((MaestroRPC.MaestroMeta)(this)).getOnstageIntegratorColumnNamesFromQueryAsync(inValue);
        }
        
        /// <summary>
        /// Explicit member for getBatchRunNumber. It relays the three-field request to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getBatchRunNumberResponse MaestroRPC.MaestroMeta.getBatchRunNumber(getBatchRunNumberRequest request) {
            return base.Channel.getBatchRunNumber(request);
        }
        
        public string getBatchRunNumber(string arg0, string arg1, string arg2) {
            getBatchRunNumberRequest inValue = new getBatchRunNumberRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            // Reads @return straight off the response, so the string comes back exactly as the
            // service supplied it.
            return ((MaestroRPC.MaestroMeta)(this)).getBatchRunNumber(inValue).@return;
        }
        
        /// <summary>
        /// Async explicit member for getBatchRunNumber. It returns the channel's task unawaited.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getBatchRunNumberResponse> MaestroRPC.MaestroMeta.getBatchRunNumberAsync(getBatchRunNumberRequest request) {
            return base.Channel.getBatchRunNumberAsync(request);
        }
        
        public System.Threading.Tasks.Task<getBatchRunNumberResponse> getBatchRunNumberAsync(string arg0, string arg1, string arg2) {
            getBatchRunNumberRequest inValue = new getBatchRunNumberRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            return ((MaestroRPC.MaestroMeta)(this)).getBatchRunNumberAsync(inValue);
        }
        
        /// <summary>
        /// Explicit member for getJdbcResultDataGrid. The request mixes five strings with one int
        /// field, and the channel serializes both kinds.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getJdbcResultDataGridResponse MaestroRPC.MaestroMeta.getJdbcResultDataGrid(getJdbcResultDataGridRequest request) {
            return base.Channel.getJdbcResultDataGrid(request);
        }
        
        /// <summary>
        /// Five strings followed by an int arg5. Because arg5 is a value type it can never be null,
        /// while any of the strings can be, and each is copied as given.
        /// </summary>
        public string getJdbcResultDataGrid(string arg0, string arg1, string arg2, string arg3, string arg4, int arg5) {
            getJdbcResultDataGridRequest inValue = new getJdbcResultDataGridRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            inValue.arg4 = arg4;
            // The int is copied by value. A call ending in 100 therefore sends arg5=100 regardless
            // of later changes to the caller's variable.
            inValue.arg5 = arg5;
            // Unwraps @return to a single string, in contrast to the compressed variant below,
            // which returns bytes.
            return ((MaestroRPC.MaestroMeta)(this)).getJdbcResultDataGrid(inValue).@return;
        }
        
        /// <summary>
        /// Task-based explicit member for getJdbcResultDataGrid, passed straight through to the
        /// channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getJdbcResultDataGridResponse> MaestroRPC.MaestroMeta.getJdbcResultDataGridAsync(getJdbcResultDataGridRequest request) {
            return base.Channel.getJdbcResultDataGridAsync(request);
        }
        
        public System.Threading.Tasks.Task<getJdbcResultDataGridResponse> getJdbcResultDataGridAsync(string arg0, string arg1, string arg2, string arg3, string arg4, int arg5) {
            getJdbcResultDataGridRequest inValue = new getJdbcResultDataGridRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            inValue.arg4 = arg4;
            inValue.arg5 = arg5;
            return ((MaestroRPC.MaestroMeta)(this)).getJdbcResultDataGridAsync(inValue);
        }
        
        /// <summary>
        /// Explicit member for getJdbcResultDataGridCompressed. It forwards the request whose
        /// fields match the uncompressed operation's.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getJdbcResultDataGridCompressedResponse MaestroRPC.MaestroMeta.getJdbcResultDataGridCompressed(getJdbcResultDataGridCompressedRequest request) {
            return base.Channel.getJdbcResultDataGridCompressed(request);
        }
        
        /// <summary>
        /// Same six arguments as getJdbcResultDataGrid, but the result is a byte array. Nothing in
        /// this class decompresses or decodes it, so interpreting the bytes is left to the caller.
        /// </summary>
        public byte[] getJdbcResultDataGridCompressed(string arg0, string arg1, string arg2, string arg3, string arg4, int arg5) {
            getJdbcResultDataGridCompressedRequest inValue = new getJdbcResultDataGridCompressedRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            inValue.arg4 = arg4;
            inValue.arg5 = arg5;
            // The byte array from @return is passed through as received, including when it is
            // empty.
            return ((MaestroRPC.MaestroMeta)(this)).getJdbcResultDataGridCompressed(inValue).@return;
        }
        
        /// <summary>
        /// Async explicit member for the compressed data-grid operation, relayed to the channel
        /// unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getJdbcResultDataGridCompressedResponse> MaestroRPC.MaestroMeta.getJdbcResultDataGridCompressedAsync(getJdbcResultDataGridCompressedRequest request) {
            return base.Channel.getJdbcResultDataGridCompressedAsync(request);
        }
        
        public System.Threading.Tasks.Task<getJdbcResultDataGridCompressedResponse> getJdbcResultDataGridCompressedAsync(string arg0, string arg1, string arg2, string arg3, string arg4, int arg5) {
            getJdbcResultDataGridCompressedRequest inValue = new getJdbcResultDataGridCompressedRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            inValue.arg4 = arg4;
            inValue.arg5 = arg5;
            return ((MaestroRPC.MaestroMeta)(this)).getJdbcResultDataGridCompressedAsync(inValue);
        }
        
        /// <summary>
        /// Explicit member for previewDataObject. It carries the largest request in this part of
        /// the client, eight fields, to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        previewDataObjectResponse MaestroRPC.MaestroMeta.previewDataObject(previewDataObjectRequest request) {
            return base.Channel.previewDataObject(request);
        }
        
        /// <summary>
        /// Eight arguments: seven strings, then an int in arg7. The order must match the request
        /// fields, because a string in the wrong slot is still accepted by the compiler.
        /// </summary>
        public string previewDataObject(string arg0, string arg1, string arg2, string arg3, string arg4, string arg5, string arg6, int arg7) {
            previewDataObjectRequest inValue = new previewDataObjectRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            inValue.arg4 = arg4;
            inValue.arg5 = arg5;
            inValue.arg6 = arg6;
            // arg7 is the only non-string field here, and it is always present in the request
            // because an int cannot be left null.
            inValue.arg7 = arg7;
            // Returns the preview as the single string in @return.
            return ((MaestroRPC.MaestroMeta)(this)).previewDataObject(inValue).@return;
        }
        
        /// <summary>
        /// Task-based explicit member for previewDataObject, passed through without awaiting.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<previewDataObjectResponse> MaestroRPC.MaestroMeta.previewDataObjectAsync(previewDataObjectRequest request) {
            return base.Channel.previewDataObjectAsync(request);
        }
        
        /// <summary>
        /// Async wrapper mirroring the eight-argument synchronous call. It returns
        /// previewDataObjectResponse rather than the string.
        /// </summary>
        public System.Threading.Tasks.Task<previewDataObjectResponse> previewDataObjectAsync(string arg0, string arg1, string arg2, string arg3, string arg4, string arg5, string arg6, int arg7) {
            previewDataObjectRequest inValue = new previewDataObjectRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            inValue.arg4 = arg4;
            inValue.arg5 = arg5;
            inValue.arg6 = arg6;
            inValue.arg7 = arg7;
            return ((MaestroRPC.MaestroMeta)(this)).previewDataObjectAsync(inValue);
        }
        
        /// <summary>
        /// Explicit member for getFireboltIndexExpressions. It relays the five-field request
        /// through the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getFireboltIndexExpressionsResponse MaestroRPC.MaestroMeta.getFireboltIndexExpressions(getFireboltIndexExpressionsRequest request) {
            return base.Channel.getFireboltIndexExpressions(request);
        }
        
        /// <summary>
        /// Five-string wrapper that returns the string array from getFireboltIndexExpressions after
        /// the call completes.
        /// </summary>
        public string[] getFireboltIndexExpressions(string arg0, string arg1, string arg2, string arg3, string arg4) {
            getFireboltIndexExpressionsRequest inValue = new getFireboltIndexExpressionsRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            inValue.arg4 = arg4;
            // The array comes directly from @return, with no filtering or copying in this class.
            return ((MaestroRPC.MaestroMeta)(this)).getFireboltIndexExpressions(inValue).@return;
        }
        
        /// <summary>
        /// Async explicit member for getFireboltIndexExpressions, returning the channel's task.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getFireboltIndexExpressionsResponse> MaestroRPC.MaestroMeta.getFireboltIndexExpressionsAsync(getFireboltIndexExpressionsRequest request) {
            return base.Channel.getFireboltIndexExpressionsAsync(request);
        }
        
        public System.Threading.Tasks.Task<getFireboltIndexExpressionsResponse> getFireboltIndexExpressionsAsync(string arg0, string arg1, string arg2, string arg3, string arg4) {
            getFireboltIndexExpressionsRequest inValue = new getFireboltIndexExpressionsRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            inValue.arg4 = arg4;
            return ((MaestroRPC.MaestroMeta)(this)).getFireboltIndexExpressionsAsync(inValue);
        }
        
        /// <summary>
        /// Explicit member for getFireBoltTableType. Note the capital B in this contract name,
        /// which differs from getFireboltIndexExpressions above. Renaming either would break the
        /// match with the interface.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getFireBoltTableTypeResponse MaestroRPC.MaestroMeta.getFireBoltTableType(getFireBoltTableTypeRequest request) {
            return base.Channel.getFireBoltTableType(request);
        }
        
        /// <summary>
        /// Four-string wrapper that returns a single string rather than an array.
        /// </summary>
        public string getFireBoltTableType(string arg0, string arg1, string arg2, string arg3) {
            getFireBoltTableTypeRequest inValue = new getFireBoltTableTypeRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            // Unwraps the response so the caller receives the string directly.
            return ((MaestroRPC.MaestroMeta)(this)).getFireBoltTableType(inValue).@return;
        }
        
        /// <summary>
        /// Task-based explicit member for getFireBoltTableType, forwarded straight to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getFireBoltTableTypeResponse> MaestroRPC.MaestroMeta.getFireBoltTableTypeAsync(getFireBoltTableTypeRequest request) {
            return base.Channel.getFireBoltTableTypeAsync(request);
        }
        
        public System.Threading.Tasks.Task<getFireBoltTableTypeResponse> getFireBoltTableTypeAsync(string arg0, string arg1, string arg2, string arg3) {
            getFireBoltTableTypeRequest inValue = new getFireBoltTableTypeRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            return ((MaestroRPC.MaestroMeta)(this)).getFireBoltTableTypeAsync(inValue);
        }
        
        /// <summary>
        /// Explicit member for the encrypt operation. The request is sent through the channel like
        /// every other call here, so the work happens on the service side.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        encryptResponse MaestroRPC.MaestroMeta.encrypt(encryptRequest request) {
            return base.Channel.encrypt(request);
        }
        
        /// <summary>
        /// Puts three strings into an encryptRequest and returns the service's string result. No
        /// transformation is applied on the client, so the output depends entirely on the remote
        /// operation.
        /// </summary>
        public string encrypt(string arg0, string arg1, string arg2) {
            encryptRequest inValue = new encryptRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            // Returns @return as received. If the channel call throws, no partial value is
            // produced.
            return ((MaestroRPC.MaestroMeta)(this)).encrypt(inValue).@return;
        }
        
        /// <summary>
        /// Async explicit member for encrypt, relaying the channel's task.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<encryptResponse> MaestroRPC.MaestroMeta.encryptAsync(encryptRequest request) {
            return base.Channel.encryptAsync(request);
        }
        
        public System.Threading.Tasks.Task<encryptResponse> encryptAsync(string arg0, string arg1, string arg2) {
            encryptRequest inValue = new encryptRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            return ((MaestroRPC.MaestroMeta)(this)).encryptAsync(inValue);
        }
        
        /// <summary>
        /// Explicit member for the decrypt operation, forwarding decryptRequest to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        decryptResponse MaestroRPC.MaestroMeta.decrypt(decryptRequest request) {
            return base.Channel.decrypt(request);
        }
        
        /// <summary>
        /// Same three-string shape as encrypt. It sends the values to the service and returns its
        /// string result, with no local processing in either direction.
        /// </summary>
        public string decrypt(string arg0, string arg1, string arg2) {
            decryptRequest inValue = new decryptRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            // The decrypted string is the response's @return member, returned without further
            // handling.
            return ((MaestroRPC.MaestroMeta)(this)).decrypt(inValue).@return;
        }
        
        /// <summary>
        /// Task-returning explicit member for decrypt, passed through unawaited.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<decryptResponse> MaestroRPC.MaestroMeta.decryptAsync(decryptRequest request) {
            return base.Channel.decryptAsync(request);
        }
        
        /// <summary>
        /// Async decrypt wrapper that builds the three-field request and returns the full response
        /// wrapper.
        /// </summary>
        public System.Threading.Tasks.Task<decryptResponse> decryptAsync(string arg0, string arg1, string arg2) {
            decryptRequest inValue = new decryptRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            return ((MaestroRPC.MaestroMeta)(this)).decryptAsync(inValue);
        }
        
        /// <summary>
        /// Explicit member for getQueryResult64. It relays the five-field request to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getQueryResult64Response MaestroRPC.MaestroMeta.getQueryResult64(getQueryResult64Request request) {
            return base.Channel.getQueryResult64(request);
        }
        
        public string[] getQueryResult64(string arg0, string arg1, string arg2, string arg3, string arg4) {
            getQueryResult64Request inValue = new getQueryResult64Request();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            inValue.arg4 = arg4;
            // This unwrap is the only step between the channel result and the caller, so a change
            // to the response type changes this method's return type too.
            return ((MaestroRPC.MaestroMeta)(this)).getQueryResult64(inValue).@return;
        }
        
        /// <summary>
        /// Async explicit member for getQueryResult64, returning the channel's task directly.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getQueryResult64Response> MaestroRPC.MaestroMeta.getQueryResult64Async(getQueryResult64Request request) {
            return base.Channel.getQueryResult64Async(request);
        }
        
        public System.Threading.Tasks.Task<getQueryResult64Response> getQueryResult64Async(string arg0, string arg1, string arg2, string arg3, string arg4) {
            getQueryResult64Request inValue = new getQueryResult64Request();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            inValue.arg4 = arg4;
            return ((MaestroRPC.MaestroMeta)(this)).getQueryResult64Async(inValue);
        }
        
        /// <summary>
        /// Explicit member for getMppFunctionNames64, one of four five-argument name-listing
        /// operations that share this layout.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getMppFunctionNames64Response MaestroRPC.MaestroMeta.getMppFunctionNames64(getMppFunctionNames64Request request) {
            return base.Channel.getMppFunctionNames64(request);
        }
        
        /// <summary>
        /// Returns the function-name array from the service after blocking for the reply.
        /// </summary>
        public string[] getMppFunctionNames64(string arg0, string arg1, string arg2, string arg3, string arg4) {
            getMppFunctionNames64Request inValue = new getMppFunctionNames64Request();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            inValue.arg4 = arg4;
            return ((MaestroRPC.MaestroMeta)(this)).getMppFunctionNames64(inValue).@return;
        }
        
        /// <summary>
        /// Task-based explicit member for getMppFunctionNames64, forwarded unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getMppFunctionNames64Response> MaestroRPC.MaestroMeta.getMppFunctionNames64Async(getMppFunctionNames64Request request) {
            return base.Channel.getMppFunctionNames64Async(request);
        }
        
        public System.Threading.Tasks.Task<getMppFunctionNames64Response> getMppFunctionNames64Async(string arg0, string arg1, string arg2, string arg3, string arg4) {
            getMppFunctionNames64Request inValue = new getMppFunctionNames64Request();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            inValue.arg4 = arg4;
            return ((MaestroRPC.MaestroMeta)(this)).getMppFunctionNames64Async(inValue);
        }
        
        /// <summary>
        /// Explicit member for getMppUDFNames64. It forwards the request exactly like the
        /// function-name operation but to a separate contract method.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getMppUDFNames64Response MaestroRPC.MaestroMeta.getMppUDFNames64(getMppUDFNames64Request request) {
            return base.Channel.getMppUDFNames64(request);
        }
        
        /// <summary>
        /// Five-string wrapper that returns the names array from getMppUDFNames64.
        /// </summary>
        public string[] getMppUDFNames64(string arg0, string arg1, string arg2, string arg3, string arg4) {
            getMppUDFNames64Request inValue = new getMppUDFNames64Request();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            inValue.arg4 = arg4;
            return ((MaestroRPC.MaestroMeta)(this)).getMppUDFNames64(inValue).@return;
        }
        
        /// <summary>
        /// Async explicit member for getMppUDFNames64, relaying the channel's task.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getMppUDFNames64Response> MaestroRPC.MaestroMeta.getMppUDFNames64Async(getMppUDFNames64Request request) {
            return base.Channel.getMppUDFNames64Async(request);
        }
        
        /// <summary>
        /// Builds the five-field request and returns the Task of getMppUDFNames64Response for the
        /// caller to unwrap.
        /// </summary>
        public System.Threading.Tasks.Task<getMppUDFNames64Response> getMppUDFNames64Async(string arg0, string arg1, string arg2, string arg3, string arg4) {
            getMppUDFNames64Request inValue = new getMppUDFNames64Request();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            inValue.arg4 = arg4;
            return ((MaestroRPC.MaestroMeta)(this)).getMppUDFNames64Async(inValue);
        }
        
        /// <summary>
        /// Explicit member for getMppAggregateNames64, forwarded to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getMppAggregateNames64Response MaestroRPC.MaestroMeta.getMppAggregateNames64(getMppAggregateNames64Request request) {
            return base.Channel.getMppAggregateNames64(request);
        }
        
        public string[] getMppAggregateNames64(string arg0, string arg1, string arg2, string arg3, string arg4) {
            getMppAggregateNames64Request inValue = new getMppAggregateNames64Request();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            inValue.arg4 = arg4;
            return ((MaestroRPC.MaestroMeta)(this)).getMppAggregateNames64(inValue).@return;
        }
        
        /// <summary>
        /// Task-based explicit member for getMppAggregateNames64.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getMppAggregateNames64Response> MaestroRPC.MaestroMeta.getMppAggregateNames64Async(getMppAggregateNames64Request request) {
            return base.Channel.getMppAggregateNames64Async(request);
        }
        
        public System.Threading.Tasks.Task<getMppAggregateNames64Response> getMppAggregateNames64Async(string arg0, string arg1, string arg2, string arg3, string arg4) {
            getMppAggregateNames64Request inValue = new getMppAggregateNames64Request();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            inValue.arg4 = arg4;
            return ((MaestroRPC.MaestroMeta)(this)).getMppAggregateNames64Async(inValue);
        }
        
        /// <summary>
        /// Explicit member for getMppSequenceNames. Unlike the three operations above, its contract
        /// name has no 64 suffix, but the request has the same five fields.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getMppSequenceNamesResponse MaestroRPC.MaestroMeta.getMppSequenceNames(getMppSequenceNamesRequest request) {
            return base.Channel.getMppSequenceNames(request);
        }
        
        /// <summary>
        /// Five-string wrapper that returns the sequence-name array from the service.
        /// </summary>
        public string[] getMppSequenceNames(string arg0, string arg1, string arg2, string arg3, string arg4) {
            getMppSequenceNamesRequest inValue = new getMppSequenceNamesRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            inValue.arg4 = arg4;
            return ((MaestroRPC.MaestroMeta)(this)).getMppSequenceNames(inValue).@return;
        }
        
        /// <summary>
        /// Async explicit member for getMppSequenceNames, passing the channel's task back.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getMppSequenceNamesResponse> MaestroRPC.MaestroMeta.getMppSequenceNamesAsync(getMppSequenceNamesRequest request) {
            return base.Channel.getMppSequenceNamesAsync(request);
        }
        
        /// <summary>
        /// Async form that builds the five-field request and returns the wrapped response.
        /// </summary>
        public System.Threading.Tasks.Task<getMppSequenceNamesResponse> getMppSequenceNamesAsync(string arg0, string arg1, string arg2, string arg3, string arg4) {
            getMppSequenceNamesRequest inValue = new getMppSequenceNamesRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            inValue.arg4 = arg4;
            return ((MaestroRPC.MaestroMeta)(this)).getMppSequenceNamesAsync(inValue);
        }
        
        /// <summary>
        /// Explicit member for getMppConstantNamesStatic, the first of three three-argument
        /// name-listing operations.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getMppConstantNamesStaticResponse MaestroRPC.MaestroMeta.getMppConstantNamesStatic(getMppConstantNamesStaticRequest request) {
            return base.Channel.getMppConstantNamesStatic(request);
        }
        
        public string[] getMppConstantNamesStatic(string arg0, string arg1, string arg2) {
            getMppConstantNamesStaticRequest inValue = new getMppConstantNamesStaticRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            return ((MaestroRPC.MaestroMeta)(this)).getMppConstantNamesStatic(inValue).@return;
        }
        
        /// <summary>
        /// Task-based explicit member for getMppConstantNamesStatic, relayed directly.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getMppConstantNamesStaticResponse> MaestroRPC.MaestroMeta.getMppConstantNamesStaticAsync(getMppConstantNamesStaticRequest request) {
            return base.Channel.getMppConstantNamesStaticAsync(request);
        }
        
        /// <summary>
        /// Async wrapper with three strings. It returns the response wrapper rather than the array.
        /// </summary>
        public System.Threading.Tasks.Task<getMppConstantNamesStaticResponse> getMppConstantNamesStaticAsync(string arg0, string arg1, string arg2) {
            getMppConstantNamesStaticRequest inValue = new getMppConstantNamesStaticRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            return ((MaestroRPC.MaestroMeta)(this)).getMppConstantNamesStaticAsync(inValue);
        }
        
        /// <summary>
        /// Explicit member for getMppOperatorNamesStatic, forwarded unchanged to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getMppOperatorNamesStaticResponse MaestroRPC.MaestroMeta.getMppOperatorNamesStatic(getMppOperatorNamesStaticRequest request) {
            return base.Channel.getMppOperatorNamesStatic(request);
        }
        
        /// <summary>
        /// Three-string wrapper that returns the operator-name array after the remote call
        /// completes.
        /// </summary>
        public string[] getMppOperatorNamesStatic(string arg0, string arg1, string arg2) {
            getMppOperatorNamesStaticRequest inValue = new getMppOperatorNamesStaticRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            return ((MaestroRPC.MaestroMeta)(this)).getMppOperatorNamesStatic(inValue).@return;
        }
        
        /// <summary>
        /// Async explicit member for getMppOperatorNamesStatic.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getMppOperatorNamesStaticResponse> MaestroRPC.MaestroMeta.getMppOperatorNamesStaticAsync(getMppOperatorNamesStaticRequest request) {
            return base.Channel.getMppOperatorNamesStaticAsync(request);
        }
        
        /// <summary>
        /// Builds the three-field request and returns the Task of
        /// getMppOperatorNamesStaticResponse.
        /// </summary>
        public System.Threading.Tasks.Task<getMppOperatorNamesStaticResponse> getMppOperatorNamesStaticAsync(string arg0, string arg1, string arg2) {
            getMppOperatorNamesStaticRequest inValue = new getMppOperatorNamesStaticRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            return ((MaestroRPC.MaestroMeta)(this)).getMppOperatorNamesStaticAsync(inValue);
        }
        
        /// <summary>
        /// Explicit member for getMppWindowFunctionNamesStatic, relaying its request to the
        /// channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getMppWindowFunctionNamesStaticResponse MaestroRPC.MaestroMeta.getMppWindowFunctionNamesStatic(getMppWindowFunctionNamesStaticRequest request) {
            return base.Channel.getMppWindowFunctionNamesStatic(request);
        }
        
        public string[] getMppWindowFunctionNamesStatic(string arg0, string arg1, string arg2) {
            getMppWindowFunctionNamesStaticRequest inValue = new getMppWindowFunctionNamesStaticRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            return ((MaestroRPC.MaestroMeta)(this)).getMppWindowFunctionNamesStatic(inValue).@return;
        }
        
        /// <summary>
        /// Task-based explicit member for getMppWindowFunctionNamesStatic, passed through
        /// unawaited.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getMppWindowFunctionNamesStaticResponse> MaestroRPC.MaestroMeta.getMppWindowFunctionNamesStaticAsync(getMppWindowFunctionNamesStaticRequest request) {
            return base.Channel.getMppWindowFunctionNamesStaticAsync(request);
        }
        
        public System.Threading.Tasks.Task<getMppWindowFunctionNamesStaticResponse> getMppWindowFunctionNamesStaticAsync(string arg0, string arg1, string arg2) {
            getMppWindowFunctionNamesStaticRequest inValue = new getMppWindowFunctionNamesStaticRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            return ((MaestroRPC.MaestroMeta)(this)).getMppWindowFunctionNamesStaticAsync(inValue);
        }
        
        /// <summary>
        /// Explicit member for getQueryTuple. It forwards the four-field request to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getQueryTupleResponse MaestroRPC.MaestroMeta.getQueryTuple(getQueryTupleRequest request) {
            return base.Channel.getQueryTuple(request);
        }
        
        public string getQueryTuple(string arg0, string arg1, string arg2, string arg3) {
            getQueryTupleRequest inValue = new getQueryTupleRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            return ((MaestroRPC.MaestroMeta)(this)).getQueryTuple(inValue).@return;
        }
        
        /// <summary>
        /// Task-based explicit member for getQueryTuple. Like the others, it returns base.Channel's
        /// task directly, so faults surface to whoever awaits it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getQueryTupleResponse> MaestroRPC.MaestroMeta.getQueryTupleAsync(getQueryTupleRequest request) {
            return base.Channel.getQueryTupleAsync(request);
        }
    }
}
#pragma warning restore 1591
