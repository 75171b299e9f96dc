using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.Text;
using System.Threading.Tasks;
using System.Xml.Linq;
using BRALEVAN.MaestroService;
using BRALEVAN.Support;
using Xunit;

namespace Maestro.Tests
{
    // A small SOAP server on 127.0.0.1 that answers each call from the arguments it receives.
    public sealed class SoapResponder : IDisposable
    {
        private static readonly XNamespace S = "http://schemas.xmlsoap.org/soap/envelope/";
        private static readonly XNamespace P = "http://provider.messaging.maestro.org/";
        private readonly HttpListener listener = new HttpListener();
        private readonly Func<string, string[], string[]> answer;
        public readonly string port;
        public string lastPath;

        public SoapResponder(Func<string, string[], string[]> answer)
        {
            this.answer = answer;
            // Port 0 lets the OS choose a free port. The probe is stopped so that HttpListener can
            // bind that port.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            port = ((IPEndPoint)probe.LocalEndpoint).Port.ToString();
            probe.Stop();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            // Requests are served on the thread pool, so the constructor returns as soon as the
            // listener is up.
            Task.Run(serve);
        }

        private async Task serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext ctx;
                // Dispose closes the listener, which makes GetContextAsync throw and ends the
                // loop.
                try { ctx = await listener.GetContextAsync(); } catch { return; }
                // This lets the tests check which endpoint path the client posted to.
                lastPath = ctx.Request.Url.AbsolutePath;
                XElement call = XDocument.Load(ctx.Request.InputStream).Root.Element(S + "Body").Elements().First();
                // Unqualified arg0..argN, as the service reads them; a misnamed argument arrives as null.
                string[] args = call.Elements().Select((e, i) => e.Name == XName.Get("arg" + i) ? e.Value : null).ToArray();
                XElement body;
                try
                {
                    // The reply element is the operation name plus "Response", with each string in
                    // its own unqualified return element.
                    body = new XElement(P + (call.Name.LocalName + "Response"),
                        answer(call.Name.LocalName, args).Select(r => new XElement("return", r)));
                }
                catch (Exception e)
                {
                    // An exception from answer becomes a SOAP fault with status 500 and its
                    // message as faultstring. The client surfaces this as a FaultException.
                    ctx.Response.StatusCode = 500;
                    body = new XElement(S + "Fault", new XElement("faultcode", "S:Server"), new XElement("faultstring", e.Message),
                        new XElement("detail", new XElement(P + "Exception", new XElement("message", e.Message))));
                }
                byte[] bytes = Encoding.UTF8.GetBytes(new XElement(S + "Envelope", new XAttribute(XNamespace.Xmlns + "S", S), new XElement(S + "Body", body)).ToString());
                ctx.Response.ContentType = "text/xml; charset=utf-8";
                await ctx.Response.OutputStream.WriteAsync(bytes);
                ctx.Response.Close();
            }
        }

        public void Dispose() { listener.Close(); }
    }

    public class RpcTests
    {
        // The server side of login: one user whose password is stored as t_user.password_md5.
        private static string[] server(string op, string[] a)
        {
            // The token is "T-" plus the user name, so ADMIN gets T-ADMIN.
            string token = "T-" + a[0];
            if (op == "authenticateV2")
            {
                // The server accepts NOBODY but hands back an empty token.
                if (a[0] == "NOBODY") return new[] { "" };
                // The password must arrive as the upper-case MD5 of "s3cret". Anything else
                // faults.
                if (a[0] != "ADMIN" || a[1] != Crypt.getMd5("s3cret").ToUpper()) throw new Exception("Invalid user or password");
                return new[] { token };
            }
            // Every other operation takes the token as its first argument.
            if (a[0] != "T-ADMIN") throw new Exception("Invalid token");
            // The test expects user@machine name here, so the client must send the user at index 1
            // and the machine name at index 4.
            if (op == "getUserLockCode") return new[] { a[1] + "@" + a[4] };
            // The arguments after token and user are echoed with their position, which shows the
            // order they were sent in.
            if (op == "getQueryTupleList") return a.Skip(2).Select((v, i) => i + ":" + v).ToArray();
            throw new Exception("Unknown operation " + op);
        }

        [Fact]
        public void LoginKeepsTokenUserAndLockFromTheServer()
        {
            using SoapResponder responder = new SoapResponder(server);

            Assert.True(MaestroServerRPC.initialize("127.0.0.1", responder.port, "ADMIN", "s3cret"));

            Assert.Equal(MaestroServerRPC.SERVICE_PATH, responder.lastPath);
            Assert.Equal("T-ADMIN", MaestroServerRPC.TOKEN);
            Assert.Equal("ADMIN", MaestroServerRPC.MUSER);
            Assert.Equal("ADMIN@" + Environment.MachineName, MaestroServerRPC.LOCK_ID);
        }

        [Fact]
        public void EmptyTokenFailsAndKeepsTheSession()
        {
            using SoapResponder responder = new SoapResponder(server);
            Assert.True(MaestroServerRPC.initialize("127.0.0.1", responder.port, "ADMIN", "s3cret"));
            MaestroRPC.MaestroMetaClient session = MaestroServerRPC.client;

            // An empty token makes initialize return false and leaves the earlier client and token
            // in place.
            Assert.False(MaestroServerRPC.initialize("127.0.0.1", responder.port, "NOBODY", "s3cret"));

            Assert.Same(session, MaestroServerRPC.client);
            Assert.Equal("T-ADMIN", MaestroServerRPC.TOKEN);
        }

        [Fact]
        public void ServerFaultReachesTheCaller()
        {
            using SoapResponder responder = new SoapResponder(server);

            // initialize does not catch the fault, so the server's message reaches the caller.
            FaultException fault = Assert.Throws<FaultException>(() => MaestroServerRPC.initialize("127.0.0.1", responder.port, "ADMIN", "wrong"));
            Assert.Contains("Invalid user or password", fault.Message);
        }

        [Fact]
        public void QueryTupleListSendsArgumentsInOrderAndReturnsRows()
        {
            using SoapResponder responder = new SoapResponder(server);
            Assert.True(MaestroServerRPC.initialize("127.0.0.1", responder.port, "ADMIN", "s3cret"));

            string[] rows = MaestroServerRPC.client.getQueryTupleList(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER,
                "pg_main", "sales", "select a, b from t");

            Assert.Equal(new[] { "0:pg_main", "1:sales", "2:select a, b from t" }, rows);
        }
    }
}
