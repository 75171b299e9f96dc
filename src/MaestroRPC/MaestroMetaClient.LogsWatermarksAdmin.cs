/*
 * Exposes a remote service's operations (log records, data writes, watermark updates, connection
 * listings and admin queries) as ordinary methods on a WCF client proxy. Most operations appear as
 * up to four members: a public sync method and a public Task method that take positional
 * arguments, and two explicit interface members that take a request object. The public methods
 * pack their arguments into a request object and call the explicit member through the MaestroMeta
 * interface, which hands it to the channel held by the ClientBase base class. Sync methods that
 * produce a value unwrap the response's @return field, while every Task method returns the whole
 * response object. These members keep no state of their own beyond the inherited channel, so this
 * code imposes no order between calls.
 */
using System.Threading.Tasks;

namespace MaestroRPC
{
    public partial class MaestroMetaClient : global::System.ServiceModel.ClientBase<MaestroMeta>, MaestroMeta
    {

        /// <summary>
        /// Packs the two strings into a request object and routes it through the MaestroMeta member
        /// of the same name that takes that object. The returned task yields the response object
        /// itself, not an unwrapped value.
        /// </summary>
        public global::System.Threading.Tasks.Task<GET_SYNC_VERSION_COUNTERResponse> GET_SYNC_VERSION_COUNTERAsync(string arg0, string arg1)
        {
            // A fresh request object is built on every call, so concurrent calls never share a
            // request instance.
            GET_SYNC_VERSION_COUNTERRequest inValue = new GET_SYNC_VERSION_COUNTERRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            // The cast selects the interface overload that takes the request object rather than
            // the positional overload on the class.
            return ((MaestroMeta)(this)).GET_SYNC_VERSION_COUNTERAsync(inValue);
        }

        /// <summary>
        /// EditorBrowsableState.Advanced hides this request-object member from default IntelliSense
        /// lists, which steers callers toward the positional overload below.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        dbLogInfoFileResponse MaestroMeta.dbLogInfoFile(dbLogInfoFileRequest request)
        {
            // This is the one point where the remote call is made: base.Channel is the proxy that
            // ClientBase creates for the MaestroMeta contract. Nothing here catches exceptions, so
            // communication errors and service faults reach the caller unchanged.
            return base.Channel.dbLogInfoFile(request);
        }

        /// <summary>
        /// Returns nothing, and the response from the interface member is dropped, so a caller
        /// learns of failure only through an exception.
        /// </summary>
        public void dbLogInfoFile(long arg0, long arg1, int arg2, string arg3, string arg4, long arg5, string arg6)
        {
            // Each parameter goes into the request field with the same name, argN into argN. Three
            // positions share the type long and three share string, so reordering parameters here
            // would still compile but would silently send values in the wrong slots.
            dbLogInfoFileRequest inValue = new dbLogInfoFileRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            inValue.arg4 = arg4;
            inValue.arg5 = arg5;
            inValue.arg6 = arg6;
            ((MaestroMeta)(this)).dbLogInfoFile(inValue);
        }

        /// <summary>
        /// Returns the channel's task directly, with no await or continuation added, so completion
        /// and faults are observed on that same task by whoever awaits it.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<dbLogInfoFileResponse> MaestroMeta.dbLogInfoFileAsync(dbLogInfoFileRequest request)
        {
            // This is the async counterpart of the channel call above and takes the same request
            // object.
            return base.Channel.dbLogInfoFileAsync(request);
        }

        /// <summary>
        /// Unlike the sync overload, which discards the response, this hands back the whole
        /// response task. The parameter list is identical, so switching between the two needs no
        /// change to the arguments.
        /// </summary>
        public global::System.Threading.Tasks.Task<dbLogInfoFileResponse> dbLogInfoFileAsync(long arg0, long arg1, int arg2, string arg3, string arg4, long arg5, string arg6)
        {
            // The fields are filled in the same order as in the sync overload, so both paths put
            // identical data on the wire for the same arguments.
            dbLogInfoFileRequest inValue = new dbLogInfoFileRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            inValue.arg4 = arg4;
            inValue.arg5 = arg5;
            inValue.arg6 = arg6;
            return ((MaestroMeta)(this)).dbLogInfoFileAsync(inValue);
        }

        /// <summary>
        /// Hidden from default IntelliSense like the other request-object members, so the
        /// positional overload is the usual entry point.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        dbLogInfoSQLResponse MaestroMeta.dbLogInfoSQL(dbLogInfoSQLRequest request)
        {
            // Forwards the request unchanged. Only the request type and the contract operation set
            // this apart from dbLogInfoFile.
            return base.Channel.dbLogInfoSQL(request);
        }

        /// <summary>
        /// Has exactly the same parameter types as dbLogInfoFile (long, long, int, string, string,
        /// long, string), so calling the wrong one of the two still compiles. Only the method name
        /// decides which operation the service receives.
        /// </summary>
        public void dbLogInfoSQL(long arg0, long arg1, int arg2, string arg3, string arg4, long arg5, string arg6)
        {
            // The request is filled field by field with the same positional mapping used by
            // dbLogInfoFile.
            dbLogInfoSQLRequest inValue = new dbLogInfoSQLRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            inValue.arg4 = arg4;
            inValue.arg5 = arg5;
            inValue.arg6 = arg6;
            ((MaestroMeta)(this)).dbLogInfoSQL(inValue);
        }

        /// <summary>
        /// Returns the channel's task as is. Faults surface on that task.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<dbLogInfoSQLResponse> MaestroMeta.dbLogInfoSQLAsync(dbLogInfoSQLRequest request)
        {
            return base.Channel.dbLogInfoSQLAsync(request);
        }

        /// <summary>
        /// Async twin of the positional dbLogInfoSQL. The task yields the full response object.
        /// </summary>
        public global::System.Threading.Tasks.Task<dbLogInfoSQLResponse> dbLogInfoSQLAsync(long arg0, long arg1, int arg2, string arg3, string arg4, long arg5, string arg6)
        {
            // Same field mapping as the sync overload, so the two variants send identical requests
            // for identical arguments.
            dbLogInfoSQLRequest inValue = new dbLogInfoSQLRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            inValue.arg4 = arg4;
            inValue.arg5 = arg5;
            inValue.arg6 = arg6;
            return ((MaestroMeta)(this)).dbLogInfoSQLAsync(inValue);
        }

        /// <summary>
        /// Explicit member reached only through the MaestroMeta cast used by the public overloads
        /// below.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        dbLogInfoSQLFileResponse MaestroMeta.dbLogInfoSQLFile(dbLogInfoSQLFileRequest request)
        {
            // The single point where this operation reaches the channel. Exceptions pass straight
            // through.
            return base.Channel.dbLogInfoSQLFile(request);
        }

        /// <summary>
        /// Takes eight arguments where the other dbLogInfo methods take seven: arg5 and arg6 are
        /// both long. Those two adjacent same-typed positions are easy to swap without any compile
        /// error, so callers must keep them in order.
        /// </summary>
        public void dbLogInfoSQLFile(long arg0, long arg1, int arg2, string arg3, string arg4, long arg5, long arg6, string arg7)
        {
            // Fields arg0 through arg7 mirror the parameters one to one. Adding or removing a
            // parameter means changing the request type as well.
            dbLogInfoSQLFileRequest inValue = new dbLogInfoSQLFileRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            inValue.arg4 = arg4;
            inValue.arg5 = arg5;
            inValue.arg6 = arg6;
            inValue.arg7 = arg7;
            ((MaestroMeta)(this)).dbLogInfoSQLFile(inValue);
        }

        /// <summary>
        /// Returns the channel's task without wrapping it.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<dbLogInfoSQLFileResponse> MaestroMeta.dbLogInfoSQLFileAsync(dbLogInfoSQLFileRequest request)
        {
            return base.Channel.dbLogInfoSQLFileAsync(request);
        }

        /// <summary>
        /// Positional async variant. The caller receives the whole dbLogInfoSQLFileResponse rather
        /// than nothing.
        /// </summary>
        public global::System.Threading.Tasks.Task<dbLogInfoSQLFileResponse> dbLogInfoSQLFileAsync(long arg0, long arg1, int arg2, string arg3, string arg4, long arg5, long arg6, string arg7)
        {
            // Built exactly as in the sync overload, keeping both paths consistent.
            dbLogInfoSQLFileRequest inValue = new dbLogInfoSQLFileRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            inValue.arg4 = arg4;
            inValue.arg5 = arg5;
            inValue.arg6 = arg6;
            inValue.arg7 = arg7;
            return ((MaestroMeta)(this)).dbLogInfoSQLFileAsync(inValue);
        }

        /// <summary>
        /// The request-object form of dbLogError, kept out of default IntelliSense.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        dbLogErrorResponse MaestroMeta.dbLogError(dbLogErrorRequest request)
        {
            // Forwards to the channel. Transport or fault exceptions are not caught here.
            return base.Channel.dbLogError(request);
        }

        /// <summary>
        /// Six arguments: two longs, an int, then three strings. The three trailing strings can be
        /// swapped without a compile error, so their order matters.
        /// </summary>
        public void dbLogError(long arg0, long arg1, int arg2, string arg3, string arg4, string arg5)
        {
            // Each argument is copied into the field with the matching index.
            dbLogErrorRequest inValue = new dbLogErrorRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            inValue.arg4 = arg4;
            inValue.arg5 = arg5;
            ((MaestroMeta)(this)).dbLogError(inValue);
        }

        /// <summary>
        /// Passes the channel's task through untouched.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<dbLogErrorResponse> MaestroMeta.dbLogErrorAsync(dbLogErrorRequest request)
        {
            return base.Channel.dbLogErrorAsync(request);
        }

        /// <summary>
        /// Same parameters as the sync dbLogError, but the task yields the full response.
        /// </summary>
        public global::System.Threading.Tasks.Task<dbLogErrorResponse> dbLogErrorAsync(long arg0, long arg1, int arg2, string arg3, string arg4, string arg5)
        {
            // Mirrors the sync overload's field assignments.
            dbLogErrorRequest inValue = new dbLogErrorRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            inValue.arg4 = arg4;
            inValue.arg5 = arg5;
            return ((MaestroMeta)(this)).dbLogErrorAsync(inValue);
        }

        /// <summary>
        /// The request-object form of the plain data write. The bool result is unwrapped by the
        /// public overload below.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        WRITE_DATA_UNCOMPRESSEDResponse MaestroMeta.WRITE_DATA_UNCOMPRESSED(WRITE_DATA_UNCOMPRESSEDRequest request)
        {
            // Forwards to the channel and returns the response object whole.
            return base.Channel.WRITE_DATA_UNCOMPRESSED(request);
        }

        /// <summary>
        /// Returns the bool carried in the response. Three strings and a byte array make up the
        /// payload, and arg3 is assigned as given, with no length or null check here.
        /// </summary>
        public bool WRITE_DATA_UNCOMPRESSED(string arg0, string arg1, string arg2, byte[] arg3)
        {
            // Like the other wrappers, builds a new request per call.
            WRITE_DATA_UNCOMPRESSEDRequest inValue = new WRITE_DATA_UNCOMPRESSEDRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            // Keeps the response in a local so its result field can be read.
            WRITE_DATA_UNCOMPRESSEDResponse retVal = ((MaestroMeta)(this)).WRITE_DATA_UNCOMPRESSED(inValue);
            // The @ prefix lets the field named with the C# keyword return be used as an
            // identifier. The value comes straight from the service's response.
            return retVal.@return;
        }

        /// <summary>
        /// Returns the channel's task without unwrapping the bool.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<WRITE_DATA_UNCOMPRESSEDResponse> MaestroMeta.WRITE_DATA_UNCOMPRESSEDAsync(WRITE_DATA_UNCOMPRESSEDRequest request)
        {
            return base.Channel.WRITE_DATA_UNCOMPRESSEDAsync(request);
        }

        /// <summary>
        /// Unlike the sync overload, this does not unwrap the bool. A caller writes, for example,
        /// bool ok = (await client.WRITE_DATA_UNCOMPRESSEDAsync(a, b, c, bytes)).@return; to get
        /// the same value.
        /// </summary>
        public global::System.Threading.Tasks.Task<WRITE_DATA_UNCOMPRESSEDResponse> WRITE_DATA_UNCOMPRESSEDAsync(string arg0, string arg1, string arg2, byte[] arg3)
        {
            // Fills the request exactly as the sync overload does.
            WRITE_DATA_UNCOMPRESSEDRequest inValue = new WRITE_DATA_UNCOMPRESSEDRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            return ((MaestroMeta)(this)).WRITE_DATA_UNCOMPRESSEDAsync(inValue);
        }

        /// <summary>
        /// The overwrite variant of the uncompressed write. Only the request type tells the service
        /// which operation is meant.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        WRITE_DATA_UNCOMPRESSED_OVERWRITEResponse MaestroMeta.WRITE_DATA_UNCOMPRESSED_OVERWRITE(WRITE_DATA_UNCOMPRESSED_OVERWRITERequest request)
        {
            // Forwards the request to the channel unchanged.
            return base.Channel.WRITE_DATA_UNCOMPRESSED_OVERWRITE(request);
        }

        /// <summary>
        /// Has the same signature as WRITE_DATA_UNCOMPRESSED and WRITE_DATA_UNCOMPRESSED_APPEND.
        /// This side treats all three identically, so the method name alone selects the behaviour
        /// on the service.
        /// </summary>
        public bool WRITE_DATA_UNCOMPRESSED_OVERWRITE(string arg0, string arg1, string arg2, byte[] arg3)
        {
            WRITE_DATA_UNCOMPRESSED_OVERWRITERequest inValue = new WRITE_DATA_UNCOMPRESSED_OVERWRITERequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            // The response is kept only long enough to read its result field.
            WRITE_DATA_UNCOMPRESSED_OVERWRITEResponse retVal = ((MaestroMeta)(this)).WRITE_DATA_UNCOMPRESSED_OVERWRITE(inValue);
            // Returns whatever bool the service put in the response.
            return retVal.@return;
        }

        /// <summary>
        /// Task form of the overwrite call on the channel.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<WRITE_DATA_UNCOMPRESSED_OVERWRITEResponse> MaestroMeta.WRITE_DATA_UNCOMPRESSED_OVERWRITEAsync(WRITE_DATA_UNCOMPRESSED_OVERWRITERequest request)
        {
            return base.Channel.WRITE_DATA_UNCOMPRESSED_OVERWRITEAsync(request);
        }

        /// <summary>
        /// Async positional form. Read .@return from the awaited response to get the bool.
        /// </summary>
        public global::System.Threading.Tasks.Task<WRITE_DATA_UNCOMPRESSED_OVERWRITEResponse> WRITE_DATA_UNCOMPRESSED_OVERWRITEAsync(string arg0, string arg1, string arg2, byte[] arg3)
        {
            // Same field mapping as the sync overload.
            WRITE_DATA_UNCOMPRESSED_OVERWRITERequest inValue = new WRITE_DATA_UNCOMPRESSED_OVERWRITERequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            return ((MaestroMeta)(this)).WRITE_DATA_UNCOMPRESSED_OVERWRITEAsync(inValue);
        }

        /// <summary>
        /// The append variant, reached only through the MaestroMeta cast.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        WRITE_DATA_UNCOMPRESSED_APPENDResponse MaestroMeta.WRITE_DATA_UNCOMPRESSED_APPEND(WRITE_DATA_UNCOMPRESSED_APPENDRequest request)
        {
            // Forwards to the channel with no extra handling.
            return base.Channel.WRITE_DATA_UNCOMPRESSED_APPEND(request);
        }

        /// <summary>
        /// Same four-argument shape as the write and overwrite calls. No data is buffered here;
        /// each call sends arg3 as its own request.
        /// </summary>
        public bool WRITE_DATA_UNCOMPRESSED_APPEND(string arg0, string arg1, string arg2, byte[] arg3)
        {
            WRITE_DATA_UNCOMPRESSED_APPENDRequest inValue = new WRITE_DATA_UNCOMPRESSED_APPENDRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            // The result comes from the response's @return, as with the other write operations.
            WRITE_DATA_UNCOMPRESSED_APPENDResponse retVal = ((MaestroMeta)(this)).WRITE_DATA_UNCOMPRESSED_APPEND(inValue);
            return retVal.@return;
        }

        /// <summary>
        /// Returns the channel's task as is.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<WRITE_DATA_UNCOMPRESSED_APPENDResponse> MaestroMeta.WRITE_DATA_UNCOMPRESSED_APPENDAsync(WRITE_DATA_UNCOMPRESSED_APPENDRequest request)
        {
            return base.Channel.WRITE_DATA_UNCOMPRESSED_APPENDAsync(request);
        }

        /// <summary>
        /// Async append. The caller unwraps the bool from the response.
        /// </summary>
        public global::System.Threading.Tasks.Task<WRITE_DATA_UNCOMPRESSED_APPENDResponse> WRITE_DATA_UNCOMPRESSED_APPENDAsync(string arg0, string arg1, string arg2, byte[] arg3)
        {
            // Mirrors the sync append's assignments.
            WRITE_DATA_UNCOMPRESSED_APPENDRequest inValue = new WRITE_DATA_UNCOMPRESSED_APPENDRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            return ((MaestroMeta)(this)).WRITE_DATA_UNCOMPRESSED_APPENDAsync(inValue);
        }

        /// <summary>
        /// The request-object form of the close call, kept hidden from default IntelliSense.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        WRITE_DATA_UNCOMPRESSED_CLOSEResponse MaestroMeta.WRITE_DATA_UNCOMPRESSED_CLOSE(WRITE_DATA_UNCOMPRESSED_CLOSERequest request)
        {
            // Forwards to the channel unchanged.
            return base.Channel.WRITE_DATA_UNCOMPRESSED_CLOSE(request);
        }

        /// <summary>
        /// Takes only the three strings, with no byte array, and returns the bool from the
        /// response. Nothing on this side ties it to earlier write or append calls, so any pairing
        /// between them is tracked by the service, not here.
        /// </summary>
        public bool WRITE_DATA_UNCOMPRESSED_CLOSE(string arg0, string arg1, string arg2)
        {
            // Only three fields are set, because this request has no data payload.
            WRITE_DATA_UNCOMPRESSED_CLOSERequest inValue = new WRITE_DATA_UNCOMPRESSED_CLOSERequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            // The response is read for its result field and then dropped.
            WRITE_DATA_UNCOMPRESSED_CLOSEResponse retVal = ((MaestroMeta)(this)).WRITE_DATA_UNCOMPRESSED_CLOSE(inValue);
            return retVal.@return;
        }

        /// <summary>
        /// Task form of the close call.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<WRITE_DATA_UNCOMPRESSED_CLOSEResponse> MaestroMeta.WRITE_DATA_UNCOMPRESSED_CLOSEAsync(WRITE_DATA_UNCOMPRESSED_CLOSERequest request)
        {
            return base.Channel.WRITE_DATA_UNCOMPRESSED_CLOSEAsync(request);
        }

        /// <summary>
        /// Async close. The caller reads .@return from the awaited response.
        /// </summary>
        public global::System.Threading.Tasks.Task<WRITE_DATA_UNCOMPRESSED_CLOSEResponse> WRITE_DATA_UNCOMPRESSED_CLOSEAsync(string arg0, string arg1, string arg2)
        {
            // Same three-field mapping as the sync overload.
            WRITE_DATA_UNCOMPRESSED_CLOSERequest inValue = new WRITE_DATA_UNCOMPRESSED_CLOSERequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            return ((MaestroMeta)(this)).WRITE_DATA_UNCOMPRESSED_CLOSEAsync(inValue);
        }

        /// <summary>
        /// Request-object form of the compressed write.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        WRITE_DATA_COMPRESSEDResponse MaestroMeta.WRITE_DATA_COMPRESSED(WRITE_DATA_COMPRESSEDRequest request)
        {
            // Forwards the request to the channel.
            return base.Channel.WRITE_DATA_COMPRESSED(request);
        }

        /// <summary>
        /// Same parameters as the uncompressed write. No compression happens in this method; arg3
        /// is placed in the request as given.
        /// </summary>
        public bool WRITE_DATA_COMPRESSED(string arg0, string arg1, string arg2, byte[] arg3)
        {
            WRITE_DATA_COMPRESSEDRequest inValue = new WRITE_DATA_COMPRESSEDRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            // The bool result is unwrapped from the response exactly as in the uncompressed
            // variants.
            WRITE_DATA_COMPRESSEDResponse retVal = ((MaestroMeta)(this)).WRITE_DATA_COMPRESSED(inValue);
            return retVal.@return;
        }

        /// <summary>
        /// Returns the channel's task directly.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<WRITE_DATA_COMPRESSEDResponse> MaestroMeta.WRITE_DATA_COMPRESSEDAsync(WRITE_DATA_COMPRESSEDRequest request)
        {
            return base.Channel.WRITE_DATA_COMPRESSEDAsync(request);
        }

        /// <summary>
        /// Async compressed write. The whole response is returned for the caller to unwrap.
        /// </summary>
        public global::System.Threading.Tasks.Task<WRITE_DATA_COMPRESSEDResponse> WRITE_DATA_COMPRESSEDAsync(string arg0, string arg1, string arg2, byte[] arg3)
        {
            // Built the same way as in the sync overload.
            WRITE_DATA_COMPRESSEDRequest inValue = new WRITE_DATA_COMPRESSEDRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            return ((MaestroMeta)(this)).WRITE_DATA_COMPRESSEDAsync(inValue);
        }

        /// <summary>
        /// Request-object form of setBatchWmHigh.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        setBatchWmHighResponse MaestroMeta.setBatchWmHigh(setBatchWmHighRequest request)
        {
            // Forwards to the channel. The response carries nothing the public overload uses.
            return base.Channel.setBatchWmHigh(request);
        }

        /// <summary>
        /// Sends two strings, a long and a string. The response is discarded, so success is simply
        /// the absence of an exception.
        /// </summary>
        public void setBatchWmHigh(string arg0, string arg1, long arg2, string arg3)
        {
            // The long goes into arg2 between the string fields. Its position must match the
            // request type's field.
            setBatchWmHighRequest inValue = new setBatchWmHighRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            ((MaestroMeta)(this)).setBatchWmHigh(inValue);
        }

        /// <summary>
        /// Task form of the call, returned without an await.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<setBatchWmHighResponse> MaestroMeta.setBatchWmHighAsync(setBatchWmHighRequest request)
        {
            return base.Channel.setBatchWmHighAsync(request);
        }

        /// <summary>
        /// Async variant that yields the full response instead of discarding it.
        /// </summary>
        public global::System.Threading.Tasks.Task<setBatchWmHighResponse> setBatchWmHighAsync(string arg0, string arg1, long arg2, string arg3)
        {
            // Field mapping matches the sync overload.
            setBatchWmHighRequest inValue = new setBatchWmHighRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            return ((MaestroMeta)(this)).setBatchWmHighAsync(inValue);
        }

        /// <summary>
        /// Request-object form of setBatchWmLow.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        setBatchWmLowResponse MaestroMeta.setBatchWmLow(setBatchWmLowRequest request)
        {
            // Forwards the request to the channel.
            return base.Channel.setBatchWmLow(request);
        }

        /// <summary>
        /// Same signature as setBatchWmHigh, so the compiler cannot catch a call to the wrong one
        /// of the pair; only the method name picks the operation.
        /// </summary>
        public void setBatchWmLow(string arg0, string arg1, long arg2, string arg3)
        {
            // Fields are assigned in the same order as in setBatchWmHigh.
            setBatchWmLowRequest inValue = new setBatchWmLowRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            ((MaestroMeta)(this)).setBatchWmLow(inValue);
        }

        /// <summary>
        /// Returns the channel's task directly.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<setBatchWmLowResponse> MaestroMeta.setBatchWmLowAsync(setBatchWmLowRequest request)
        {
            return base.Channel.setBatchWmLowAsync(request);
        }

        /// <summary>
        /// Async form of setBatchWmLow, returning the whole response.
        /// </summary>
        public global::System.Threading.Tasks.Task<setBatchWmLowResponse> setBatchWmLowAsync(string arg0, string arg1, long arg2, string arg3)
        {
            // Same mapping as the sync overload.
            setBatchWmLowRequest inValue = new setBatchWmLowRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            return ((MaestroMeta)(this)).setBatchWmLowAsync(inValue);
        }

        /// <summary>
        /// Request-object form of setJobWmHigh.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        setJobWmHighResponse MaestroMeta.setJobWmHigh(setJobWmHighRequest request)
        {
            // Forwards to the channel with no extra handling.
            return base.Channel.setJobWmHigh(request);
        }

        /// <summary>
        /// Differs from the batch variant by having two longs, arg2 and arg3. Those adjacent
        /// same-typed arguments can be swapped without a compile error.
        /// </summary>
        public void setJobWmHigh(string arg0, string arg1, long arg2, long arg3, string arg4)
        {
            // Five fields are set, one per parameter, in index order.
            setJobWmHighRequest inValue = new setJobWmHighRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            inValue.arg4 = arg4;
            ((MaestroMeta)(this)).setJobWmHigh(inValue);
        }

        /// <summary>
        /// Passes the channel's task straight through.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<setJobWmHighResponse> MaestroMeta.setJobWmHighAsync(setJobWmHighRequest request)
        {
            return base.Channel.setJobWmHighAsync(request);
        }

        /// <summary>
        /// Async form. The response object is returned rather than dropped.
        /// </summary>
        public global::System.Threading.Tasks.Task<setJobWmHighResponse> setJobWmHighAsync(string arg0, string arg1, long arg2, long arg3, string arg4)
        {
            // Mirrors the sync overload.
            setJobWmHighRequest inValue = new setJobWmHighRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            inValue.arg4 = arg4;
            return ((MaestroMeta)(this)).setJobWmHighAsync(inValue);
        }

        /// <summary>
        /// Request-object form of setJobWmLow.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        setJobWmLowResponse MaestroMeta.setJobWmLow(setJobWmLowRequest request)
        {
            // Forwards the request unchanged.
            return base.Channel.setJobWmLow(request);
        }

        /// <summary>
        /// Same signature as setJobWmHigh, so the method name alone selects the low rather than the
        /// high operation.
        /// </summary>
        public void setJobWmLow(string arg0, string arg1, long arg2, long arg3, string arg4)
        {
            // Field order matches setJobWmHigh.
            setJobWmLowRequest inValue = new setJobWmLowRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            inValue.arg4 = arg4;
            ((MaestroMeta)(this)).setJobWmLow(inValue);
        }

        /// <summary>
        /// Returns the channel's task without wrapping it.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<setJobWmLowResponse> MaestroMeta.setJobWmLowAsync(setJobWmLowRequest request)
        {
            return base.Channel.setJobWmLowAsync(request);
        }

        /// <summary>
        /// Async form returning the whole response.
        /// </summary>
        public global::System.Threading.Tasks.Task<setJobWmLowResponse> setJobWmLowAsync(string arg0, string arg1, long arg2, long arg3, string arg4)
        {
            // Same mapping as the sync overload.
            setJobWmLowRequest inValue = new setJobWmLowRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            inValue.arg3 = arg3;
            inValue.arg4 = arg4;
            return ((MaestroMeta)(this)).setJobWmLowAsync(inValue);
        }

        /// <summary>
        /// Request-object form of getJdbcConnections.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        getJdbcConnectionsResponse MaestroMeta.getJdbcConnections(getJdbcConnectionsRequest request)
        {
            // Forwards to the channel.
            return base.Channel.getJdbcConnections(request);
        }

        /// <summary>
        /// Returns the string array carried in the response. No null or empty handling is applied
        /// here, so whatever array the response holds goes to the caller as is.
        /// </summary>
        public string[] getJdbcConnections(string arg0, string arg1)
        {
            getJdbcConnectionsRequest inValue = new getJdbcConnectionsRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            // The response object is kept only to read its result field.
            getJdbcConnectionsResponse retVal = ((MaestroMeta)(this)).getJdbcConnections(inValue);
            return retVal.@return;
        }

        /// <summary>
        /// Returns the channel's task directly.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<getJdbcConnectionsResponse> MaestroMeta.getJdbcConnectionsAsync(getJdbcConnectionsRequest request)
        {
            return base.Channel.getJdbcConnectionsAsync(request);
        }

        /// <summary>
        /// Async form. Read .@return on the awaited response to get the array.
        /// </summary>
        public global::System.Threading.Tasks.Task<getJdbcConnectionsResponse> getJdbcConnectionsAsync(string arg0, string arg1)
        {
            // Same two-field mapping as the sync overload.
            getJdbcConnectionsRequest inValue = new getJdbcConnectionsRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            return ((MaestroMeta)(this)).getJdbcConnectionsAsync(inValue);
        }

        /// <summary>
        /// Request-object form of getSSHConnections.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        getSSHConnectionsResponse MaestroMeta.getSSHConnections(getSSHConnectionsRequest request)
        {
            // Forwards the request unchanged.
            return base.Channel.getSSHConnections(request);
        }

        /// <summary>
        /// Same shape as getJdbcConnections: two strings in and the response's array out, with no
        /// filtering or checking here.
        /// </summary>
        public string[] getSSHConnections(string arg0, string arg1)
        {
            getSSHConnectionsRequest inValue = new getSSHConnectionsRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            // The array is taken from the response's @return field.
            getSSHConnectionsResponse retVal = ((MaestroMeta)(this)).getSSHConnections(inValue);
            return retVal.@return;
        }

        /// <summary>
        /// Task form, returned as is.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<getSSHConnectionsResponse> MaestroMeta.getSSHConnectionsAsync(getSSHConnectionsRequest request)
        {
            return base.Channel.getSSHConnectionsAsync(request);
        }

        /// <summary>
        /// Async form. The array stays inside the returned response.
        /// </summary>
        public global::System.Threading.Tasks.Task<getSSHConnectionsResponse> getSSHConnectionsAsync(string arg0, string arg1)
        {
            // Mirrors the sync overload.
            getSSHConnectionsRequest inValue = new getSSHConnectionsRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            return ((MaestroMeta)(this)).getSSHConnectionsAsync(inValue);
        }

        /// <summary>
        /// Request-object form of getGeneralConnections.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        getGeneralConnectionsResponse MaestroMeta.getGeneralConnections(getGeneralConnectionsRequest request)
        {
            // Forwards to the channel.
            return base.Channel.getGeneralConnections(request);
        }

        /// <summary>
        /// Takes a third string that the other connection listings do not have, and returns the
        /// response's array unchanged.
        /// </summary>
        public string[] getGeneralConnections(string arg0, string arg1, string arg2)
        {
            getGeneralConnectionsRequest inValue = new getGeneralConnectionsRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            // The response is read for its array and then dropped.
            getGeneralConnectionsResponse retVal = ((MaestroMeta)(this)).getGeneralConnections(inValue);
            return retVal.@return;
        }

        /// <summary>
        /// Returns the channel's task directly.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<getGeneralConnectionsResponse> MaestroMeta.getGeneralConnectionsAsync(getGeneralConnectionsRequest request)
        {
            return base.Channel.getGeneralConnectionsAsync(request);
        }

        /// <summary>
        /// Async form with the same three strings. The caller unwraps the array.
        /// </summary>
        public global::System.Threading.Tasks.Task<getGeneralConnectionsResponse> getGeneralConnectionsAsync(string arg0, string arg1, string arg2)
        {
            // Same three-field mapping as the sync overload.
            getGeneralConnectionsRequest inValue = new getGeneralConnectionsRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            return ((MaestroMeta)(this)).getGeneralConnectionsAsync(inValue);
        }

        /// <summary>
        /// Request-object form of ADMIN_SHOW_MPROCESS.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        ADMIN_SHOW_MPROCESSResponse MaestroMeta.ADMIN_SHOW_MPROCESS(ADMIN_SHOW_MPROCESSRequest request)
        {
            // Forwards to the channel. Exceptions are not caught.
            return base.Channel.ADMIN_SHOW_MPROCESS(request);
        }

        public string ADMIN_SHOW_MPROCESS(string arg0, string arg1)
        {
            ADMIN_SHOW_MPROCESSRequest inValue = new ADMIN_SHOW_MPROCESSRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            ADMIN_SHOW_MPROCESSResponse retVal = ((MaestroMeta)(this)).ADMIN_SHOW_MPROCESS(inValue);
            // No parsing or trimming is applied to the returned string.
            return retVal.@return;
        }

        /// <summary>
        /// Task form, returned without an await.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<ADMIN_SHOW_MPROCESSResponse> MaestroMeta.ADMIN_SHOW_MPROCESSAsync(ADMIN_SHOW_MPROCESSRequest request)
        {
            return base.Channel.ADMIN_SHOW_MPROCESSAsync(request);
        }

        /// <summary>
        /// Async form returning the whole response.
        /// </summary>
        public global::System.Threading.Tasks.Task<ADMIN_SHOW_MPROCESSResponse> ADMIN_SHOW_MPROCESSAsync(string arg0, string arg1)
        {
            // Mirrors the sync overload.
            ADMIN_SHOW_MPROCESSRequest inValue = new ADMIN_SHOW_MPROCESSRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            return ((MaestroMeta)(this)).ADMIN_SHOW_MPROCESSAsync(inValue);
        }

        /// <summary>
        /// Request-object form of ADMIN_KILL_MPROCESS.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        ADMIN_KILL_MPROCESSResponse MaestroMeta.ADMIN_KILL_MPROCESS(ADMIN_KILL_MPROCESSRequest request)
        {
            // Forwards the request unchanged.
            return base.Channel.ADMIN_KILL_MPROCESS(request);
        }

        /// <summary>
        /// Adds an int arg2 after the two strings and returns the service's string reply. No range
        /// check is applied to arg2 here, so any int, zero or negative included, is sent as given.
        /// </summary>
        public string ADMIN_KILL_MPROCESS(string arg0, string arg1, int arg2)
        {
            ADMIN_KILL_MPROCESSRequest inValue = new ADMIN_KILL_MPROCESSRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            // The reply string is taken from the response's @return.
            ADMIN_KILL_MPROCESSResponse retVal = ((MaestroMeta)(this)).ADMIN_KILL_MPROCESS(inValue);
            return retVal.@return;
        }

        /// <summary>
        /// Returns the channel's task directly.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<ADMIN_KILL_MPROCESSResponse> MaestroMeta.ADMIN_KILL_MPROCESSAsync(ADMIN_KILL_MPROCESSRequest request)
        {
            return base.Channel.ADMIN_KILL_MPROCESSAsync(request);
        }

        /// <summary>
        /// Async form. The caller reads .@return from the awaited response.
        /// </summary>
        public global::System.Threading.Tasks.Task<ADMIN_KILL_MPROCESSResponse> ADMIN_KILL_MPROCESSAsync(string arg0, string arg1, int arg2)
        {
            // Same three-field mapping as the sync overload.
            ADMIN_KILL_MPROCESSRequest inValue = new ADMIN_KILL_MPROCESSRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            inValue.arg2 = arg2;
            return ((MaestroMeta)(this)).ADMIN_KILL_MPROCESSAsync(inValue);
        }

        /// <summary>
        /// Request-object form of ADMIN_SHOW_WEBSERVER_LOG.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        ADMIN_SHOW_WEBSERVER_LOGResponse MaestroMeta.ADMIN_SHOW_WEBSERVER_LOG(ADMIN_SHOW_WEBSERVER_LOGRequest request)
        {
            // Forwards to the channel with no extra handling.
            return base.Channel.ADMIN_SHOW_WEBSERVER_LOG(request);
        }

        /// <summary>
        /// Returns the response's string as is, with no size limit or paging applied here, so the
        /// caller receives whatever the service sends in one piece.
        /// </summary>
        public string ADMIN_SHOW_WEBSERVER_LOG(string arg0, string arg1)
        {
            ADMIN_SHOW_WEBSERVER_LOGRequest inValue = new ADMIN_SHOW_WEBSERVER_LOGRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            ADMIN_SHOW_WEBSERVER_LOGResponse retVal = ((MaestroMeta)(this)).ADMIN_SHOW_WEBSERVER_LOG(inValue);
            // The string is read from the response and returned without change.
            return retVal.@return;
        }

        /// <summary>
        /// Returns the channel's task as is.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<ADMIN_SHOW_WEBSERVER_LOGResponse> MaestroMeta.ADMIN_SHOW_WEBSERVER_LOGAsync(ADMIN_SHOW_WEBSERVER_LOGRequest request)
        {
            return base.Channel.ADMIN_SHOW_WEBSERVER_LOGAsync(request);
        }

        /// <summary>
        /// Async form returning the whole response rather than the unwrapped string.
        /// </summary>
        public global::System.Threading.Tasks.Task<ADMIN_SHOW_WEBSERVER_LOGResponse> ADMIN_SHOW_WEBSERVER_LOGAsync(string arg0, string arg1)
        {
            // Mirrors the sync overload's assignments.
            ADMIN_SHOW_WEBSERVER_LOGRequest inValue = new ADMIN_SHOW_WEBSERVER_LOGRequest();
            inValue.arg0 = arg0;
            inValue.arg1 = arg1;
            return ((MaestroMeta)(this)).ADMIN_SHOW_WEBSERVER_LOGAsync(inValue);
        }
    }
}
