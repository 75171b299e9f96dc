using BRALEVAN.Support;
using MaestroRPC;
using System;

namespace BRALEVAN.MaestroService
{
    /// <summary>
    /// The one session with the workflow server. Every window calls
    /// client.op(TOKEN, MUSER, ...), so initialize must have succeeded first.
    /// </summary>
    public static class MaestroServerRPC
    {
        // The meta service runs from MaestroMetaDataProviderService.war in the server's web container.
        public const string SERVICE_PATH = "/MaestroMetaDataProviderService/MaestroMetaService";

        public static MaestroMetaClient client = null;
        public static string TOKEN = "";
        public static string MUSER = "";
        public static string MHOST = "";
        public static string MPORT = "";
        // Marks the workflows this session locks (t_job_meta.lock_id).
        public static string LOCK_ID = "";

        /// <summary>
        /// Signs in with the password as t_user.password_md5 holds it. Returns false when the
        /// server gives no token; faults and unreachable servers reach the caller as exceptions.
        /// </summary>
        public static bool initialize(string host, string port, string user, string password)
        {
            MaestroMetaClient c = new MaestroMetaClient(MaestroMetaClient.EndpointConfiguration.MaestroMetaPort,
                                                        "http://" + host + ":" + port + SERVICE_PATH);
            string token = c.authenticateV2(user, Crypt.getMd5(password).ToUpper(), host, port, Environment.MachineName);
            if (String.IsNullOrEmpty(token))
            {
                c.Abort();
                return false;
            }
            string lockId = c.getUserLockCode(token, user, host, port, Environment.MachineName);

            client = c;
            TOKEN = token;
            MUSER = user;
            MHOST = host;
            MPORT = port;
            LOCK_ID = lockId;
            return true;
        }
    }
}
