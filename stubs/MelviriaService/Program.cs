// Stands in for the online recruitment service "Melviria": HttpListener host, SOAP 1.1 document/literal plumbing with the proxies' own types.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Web.Services.Protocols;
using System.Xml;
using System.Xml.Serialization;

namespace MelviriaService
{
    public static class Program
    {
        const string Env = "http://schemas.xmlsoap.org/soap/envelope/";

        static readonly Dictionary<string, Type> Services = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase)
        {
            { "/UserService.asmx", typeof(Draleren.Software.ServiceLayer.UserService.UserService) },
            { "/ResumeService.asmx", typeof(Draleren.Software.ServiceLayer.ResumeService.ResumeService) },
            { "/SoftService.asmx", typeof(Draleren.Software.ServiceLayer.SoftService.SoftService) },
        };

        static readonly Dictionary<string, Operation> Operations = new Dictionary<string, Operation>();

        // Usage: MelviriaService.exe [port] [data file]; without arguments App.config's Port and DataFile (beside the exe) are used.
        public static int Main(string[] args)
        {
            int port = int.Parse(args.Length > 0 ? args[0] : ConfigurationManager.AppSettings["Port"] ?? "8731");
            string file = Path.GetFullPath(args.Length > 1 ? args[1]
                : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["DataFile"] ?? "MelviriaService.xml"));
            var service = new Melviria(file);
            foreach (var s in Services)
                foreach (MethodInfo m in s.Value.GetMethods())
                {
                    var a = m.GetCustomAttribute<SoapDocumentMethodAttribute>();
                    if (a != null && Melviria.Answers(m.Name))
                        Operations[s.Key + " " + a.Action] = new Operation(s.Value, m, a);
                }
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Console.WriteLine("Melviria stand-in listening on http://127.0.0.1:{0}/ with data {1}", port, file);
            while (true)
            {
                // Requests are handled one at a time on this thread, unlike an ASMX host, which
                // serves them concurrently.
                HttpListenerContext c = listener.GetContext();
                try
                {
                    string baseUrl = "http://" + c.Request.Url.Authority + "/";
                    if (c.Request.HttpMethod == "POST" && Services.ContainsKey(c.Request.Url.AbsolutePath))
                        Soap(c, service, baseUrl);
                    else
                        service.Page(c, baseUrl);
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine(ex);
                    try { Send(c.Response, 500, "text/plain; charset=utf-8", Encoding.UTF8.GetBytes(ex.Message)); } catch { }
                }
                finally
                {
                    c.Response.Close();
                }
            }
        }

        static void Soap(HttpListenerContext c, Melviria service, string baseUrl)
        {
            string action = (c.Request.Headers["SOAPAction"] ?? "").Trim().Trim('"');
            byte[] answer;
            int status = 200;
            try
            {
                Operation op;
                if (!Operations.TryGetValue(c.Request.Url.AbsolutePath + " " + action, out op))
                    throw new Fault("Server did not recognize the value of HTTP Header SOAPAction: " + action + ".", true);
                var doc = new XmlDocument();
                doc.Load(c.Request.InputStream);
                XmlElement header = doc.DocumentElement["Header", Env], body = doc.DocumentElement["Body", Env];
                XmlElement call = body == null ? null : body.ChildNodes.OfType<XmlElement>().FirstOrDefault();
                if (call == null)
                    throw new Fault("The SOAP body is empty.", true);
                object[] args = (object[])op.In.Deserialize(new XmlNodeReader(call));
                object result = service.Call(op.Method.Name, args, op.ReadHeader(header), baseUrl);
                Console.WriteLine("{0:s} {1}", DateTime.Now, op.Method.Name);
                answer = Envelope(w => op.Out.Serialize(w, op.Method.ReturnType == typeof(void) ? new object[0] : new[] { result }));
            }
            catch (Exception ex)
            {
                var f = ex as Fault;
                Console.Error.WriteLine("{0:s} fault {1}: {2}", DateTime.Now, action, f != null ? ex.Message : ex.ToString());
                status = 500;
                answer = Envelope(w =>
                {
                    w.WriteStartElement("soap", "Fault", Env);
                    w.WriteElementString("faultcode", f != null && f.Client ? "soap:Client" : "soap:Server");
                    w.WriteElementString("faultstring", ex.Message);
                    if (f == null || !f.InHeader)
                        w.WriteElementString("detail", "");
                    w.WriteEndElement();
                });
            }
            Send(c.Response, status, "text/xml; charset=utf-8", answer);
        }

        static byte[] Envelope(Action<XmlWriter> body)
        {
            var ms = new MemoryStream();
            using (XmlWriter w = XmlWriter.Create(ms, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
            {
                w.WriteStartDocument();
                w.WriteStartElement("soap", "Envelope", Env);
                w.WriteAttributeString("xmlns", "xsi", null, "http://www.w3.org/2001/XMLSchema-instance");
                w.WriteAttributeString("xmlns", "xsd", null, "http://www.w3.org/2001/XMLSchema");
                w.WriteStartElement("soap", "Body", Env);
                body(w);
                w.WriteEndElement();
                w.WriteEndElement();
            }
            return ms.ToArray();
        }

        public static void Send(HttpListenerResponse r, int status, string contentType, byte[] body)
        {
            r.StatusCode = status;
            r.ContentType = contentType;
            r.ContentLength64 = body.Length;
            r.OutputStream.Write(body, 0, body.Length);
        }

        // One proxy method: the request and response wrappers and the SOAP header, mapped the way the client maps them.
        class Operation
        {
            public readonly MethodInfo Method;
            public readonly XmlSerializer In, Out;
            readonly XmlSerializer header;

            public Operation(Type proxy, MethodInfo m, SoapDocumentMethodAttribute a)
            {
                Method = m;
                var importer = new XmlReflectionImporter();
                XmlReflectionMember[] ins = m.GetParameters().Select(p => Member(p.Name, p.ParameterType, p)).ToArray();
                XmlReflectionMember[] outs = m.ReturnType == typeof(void) ? new XmlReflectionMember[0]
                    : new[] { Member(m.Name + "Result", m.ReturnType, m.ReturnTypeCustomAttributes) };
                In = XmlSerializer.FromMappings(new XmlMapping[] { importer.ImportMembersMapping(m.Name, a.RequestNamespace, ins, true) })[0];
                Out = XmlSerializer.FromMappings(new XmlMapping[] { importer.ImportMembersMapping(m.Name + "Response", a.ResponseNamespace, outs, true) })[0];
                var h = m.GetCustomAttribute<SoapHeaderAttribute>();
                if (h != null)
                    header = new XmlSerializer(proxy.GetProperty(h.MemberName).PropertyType);
            }

            static XmlReflectionMember Member(string name, Type type, ICustomAttributeProvider attributes)
            {
                return new XmlReflectionMember { MemberName = name, MemberType = type, XmlAttributes = new XmlAttributes(attributes) };
            }

            public object ReadHeader(XmlElement soapHeader)
            {
                if (header == null || soapHeader == null)
                    return null;
                foreach (XmlElement e in soapHeader.ChildNodes.OfType<XmlElement>())
                    if (header.CanDeserialize(new XmlNodeReader(e)))
                        return header.Deserialize(new XmlNodeReader(e));
                return null;
            }
        }
    }

    public class Fault : Exception
    {
        public readonly bool Client, InHeader;

        // A fault about the SOAP header carries no detail element, so the client raises SoapHeaderException; others raise SoapException.
        public Fault(string message, bool client, bool inHeader = false) : base(message)
        {
            Client = client;
            InHeader = inHeader;
        }
    }
}
