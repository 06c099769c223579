/*
 * Stands in for the order server that HaspBssSample calls: serves its SOAP 1.1 document/literal contract over
 * HTTP on 127.0.0.1, for any URL path. Each request body <Op xmlns=NS> is matched by name to a public method of
 * OrderService; its children fill the method's parameters by name, and the reply <OpResponse> holds <OpResult>
 * (the status name) and then every out and ref parameter under its own name. Initialize sets a session cookie;
 * every other operation needs it. Business errors are statuses; only a request that is not the contract gets a
 * SOAP fault.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace HaspBssServer
{
    public sealed class OrderServer : IDisposable
    {
        private static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        private static readonly XNamespace Ns = Contract.NS;
        private const string SessionCookie = "HaspBssSession";
        private static readonly Dictionary<string, XmlSerializer> _serializers = new Dictionary<string, XmlSerializer>();
        private readonly HttpListener _listener = new HttpListener();
        private readonly OrderService _service;

        /// <summary>The port it listens on, and the web service URL to give the client.</summary>
        public int Port { get; private set; }
        public string Url { get { return "http://127.0.0.1:" + Port + "/BusinessAPI/BusinessAPIService.asmx"; } }

        /// <summary>Usage: HaspBssServer.exe PORT [SEEDFILE]. Serves until the process is ended (Ctrl+C).</summary>
        public static int Main(string[] args)
        {
            int port;
            if (args.Length < 1 || !int.TryParse(args[0], out port))
            {
                Console.Error.WriteLine("usage: HaspBssServer.exe PORT [SEEDFILE]");
                return 2;
            }
            OrderServer server = Start(port, args.Length > 1 ? args[1] : null);
            Console.WriteLine("Order server stand-in: web service URL " + server.Url);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }

        /// <summary>Starts serving on 127.0.0.1:port (a free port when 0) with fresh state seeded from seedFile
        /// (default: HaspBssServer.seed.xml beside the exe).</summary>
        public static OrderServer Start(int port, string seedFile = null)
        {
            if (seedFile == null)
                seedFile = Path.Combine(Path.GetDirectoryName(typeof(OrderServer).Assembly.Location), "HaspBssServer.seed.xml");
            if (port == 0)
            {
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }
            return new OrderServer(port, new OrderService(Store.Load(seedFile)));
        }

        private OrderServer(int port, OrderService service)
        {
            Port = port;
            _service = service;
            _listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            _listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            _listener.Close();
        }

        public void Dispose()
        {
            Stop();
        }

        private void Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try { context = _listener.GetContext(); }
                catch (Exception) { return; }
                ThreadPool.QueueUserWorkItem(_ => Answer(context));
            }
        }

        private void Answer(HttpListenerContext context)
        {
            HttpListenerResponse response = context.Response;
            XElement body;
            int code = 200;
            try
            {
                Cookie cookie = context.Request.Cookies[SessionCookie];
                body = Invoke(XDocument.Load(context.Request.InputStream), cookie == null ? null : cookie.Value, response);
            }
            catch (Exception e)
            {
                code = 500;
                body = new XElement(Soap + "Fault", new XElement("faultcode", "soap:Client"), new XElement("faultstring", e.Message));
            }
            var envelope = new XDocument(new XDeclaration("1.0", "utf-8", null),
                new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Soap), new XElement(Soap + "Body", body)));
            byte[] bytes;
            using (var memory = new MemoryStream())
            {
                using (var writer = XmlWriter.Create(memory, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
                    envelope.Save(writer);
                bytes = memory.ToArray();
            }
            try
            {
                response.StatusCode = code;
                response.ContentType = "text/xml; charset=utf-8";
                response.ContentLength64 = bytes.Length;
                response.OutputStream.Write(bytes, 0, bytes.Length);
                response.Close();
            }
            catch (Exception)
            {
                // The client went away or the server was stopped.
            }
        }

        private XElement Invoke(XDocument request, string session, HttpListenerResponse response)
        {
            XElement call = request.Root.Element(Soap + "Body").Elements().First();
            string op = call.Name.LocalName;
            MethodInfo method = typeof(OrderService).GetMethod(op, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
            if (method == null || call.Name.Namespace != Ns)
                throw new InvalidOperationException("Unknown operation " + call.Name);
            ParameterInfo[] parameters = method.GetParameters();
            var values = new object[parameters.Length];
            for (int i = 0; i < parameters.Length; i++)
            {
                Type type = parameters[i].ParameterType.IsByRef ? parameters[i].ParameterType.GetElementType() : parameters[i].ParameterType;
                XElement element = call.Element(Ns + parameters[i].Name);
                values[i] = element == null || parameters[i].IsOut ? (type.IsValueType ? Activator.CreateInstance(type) : null) : Read(element, type);
            }
            HaspBssStatus status;
            lock (_service)
            {
                // The reply is written inside the lock too: it holds the stored objects themselves.
                if (op == "Initialize")
                {
                    status = (HaspBssStatus)method.Invoke(_service, values);
                    if (status == HaspBssStatus.HASP_BSS_OK)
                    {
                        string id = _service.OpenSession();
                        response.AppendCookie(new Cookie(SessionCookie, id, "/"));
                    }
                }
                else if (!_service.HasSession(session))
                    status = HaspBssStatus.HASP_BSS_NOT_INITIALIZED;
                else
                    status = (HaspBssStatus)method.Invoke(_service, values);
                var reply = new XElement(Ns + (op + "Response"), new XElement(Ns + (op + "Result"), status.ToString()));
                for (int i = 0; i < parameters.Length; i++)
                    if (parameters[i].ParameterType.IsByRef && values[i] != null)
                        reply.Add(Write(values[i], parameters[i].ParameterType.GetElementType(), parameters[i].Name));
                return reply;
            }
        }

        private static XmlSerializer Serializer(Type type, string name)
        {
            string key = type.FullName + "/" + name;
            lock (_serializers)
            {
                XmlSerializer serializer;
                if (!_serializers.TryGetValue(key, out serializer))
                    _serializers[key] = serializer = new XmlSerializer(type, null, new Type[0], new XmlRootAttribute(name) { Namespace = Contract.NS }, Contract.NS);
                return serializer;
            }
        }

        private static object Read(XElement element, Type type)
        {
            using (XmlReader reader = element.CreateReader())
                return Serializer(type, element.Name.LocalName).Deserialize(reader);
        }

        private static XElement Write(object value, Type type, string name)
        {
            var names = new XmlSerializerNamespaces();
            names.Add("", Contract.NS);
            var text = new StringWriter();
            Serializer(type, name).Serialize(text, value, names);
            return XElement.Parse(text.ToString());
        }
    }
}
