// Stand-in for SharePoint: serves a folder's documents over HTTP and answers the workflow web
// service (_vti_bin/Workflow.asmx, GetToDosForItem) from the folder's tasks.xml.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Security;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace SharePointServer
{
    /// <summary>
    /// tasks.xml: &lt;Documents&gt;&lt;Document Url="/Belgeler/a.docx"&gt;&lt;Task Title=".." AssignedTo=".."
    /// Status=".." DueDate=".."/&gt;&lt;/Document&gt;&lt;/Documents&gt;, Url being the document's path on this
    /// server. It is read on every request.
    /// </summary>
    public class SharePointSite : IDisposable
    {
        private const string WorkflowNs = "http://schemas.microsoft.com/sharepoint/soap/workflow/";
        private readonly HttpListener listener = new HttpListener();
        private readonly string folder;

        public string Address { get; private set; }

        public SharePointSite(int port, string folder)
        {
            this.folder = Path.GetFullPath(folder);
            Address = "http://127.0.0.1:" + port + "/";
            listener.Prefixes.Add(Address);
            listener.Start();
            new Thread(Listen) { IsBackground = true }.Start();
        }

        private void Listen()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                ThreadPool.QueueUserWorkItem(_ => Answer(context));
            }
        }

        private void Answer(HttpListenerContext context)
        {
            HttpListenerResponse response = context.Response;
            try
            {
                string path = Uri.UnescapeDataString(context.Request.Url.AbsolutePath);
                byte[] body;
                if (context.Request.HttpMethod == "POST" && path.EndsWith("/_vti_bin/Workflow.asmx", StringComparison.OrdinalIgnoreCase))
                {
                    string request = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
                    body = Encoding.UTF8.GetBytes(Workflow(request, out int status));
                    response.StatusCode = status;
                    response.ContentType = "text/xml; charset=utf-8";
                }
                else
                {
                    string file = Path.GetFullPath(Path.Combine(folder, path.TrimStart('/')));
                    if (context.Request.HttpMethod != "GET" || !File.Exists(file))
                    {
                        response.StatusCode = 404;
                        body = Encoding.UTF8.GetBytes("Bulunamadı: " + path);
                    }
                    else
                    {
                        body = File.ReadAllBytes(file);
                        response.ContentType = "application/octet-stream";
                    }
                }
                response.ContentLength64 = body.Length;
                response.OutputStream.Write(body, 0, body.Length);
            }
            finally
            {
                response.Close();
            }
        }

        /// <summary>
        /// Answers GetToDosForItem with the item's tasks as SharePoint's rowset (z:row ows_*),
        /// anything else with a SOAP fault.
        /// </summary>
        private string Workflow(string request, out int status)
        {
            XElement call = XDocument.Parse(request).Descendants().FirstOrDefault(e => e.Name == XName.Get("GetToDosForItem", WorkflowNs));
            // Every other Workflow.asmx operation gets this SOAP fault here, while SharePoint's
            // workflow service also answers operations such as GetWorkflowDataForItem,
            // GetTemplatesForItem, StartWorkflow and AlterToDo.
            if (call == null)
            {
                status = 500;
                return Envelope("<soap:Fault><faultcode>soap:Client</faultcode><faultstring>Bu işlem desteklenmiyor</faultstring></soap:Fault>");
            }

            string item = (string)call.Element(XName.Get("item", WorkflowNs)) ?? string.Empty;
            string itemPath = Uri.TryCreate(item, UriKind.Absolute, out Uri uri) ? Uri.UnescapeDataString(uri.AbsolutePath) : item;
            XDocument data = XDocument.Load(Path.Combine(folder, "tasks.xml"));
            var tasks = data.Root.Elements("Document")
                .Where(d => string.Equals((string)d.Attribute("Url"), itemPath, StringComparison.OrdinalIgnoreCase))
                .SelectMany(d => d.Elements("Task")).ToList();

            StringBuilder rows = new StringBuilder();
            foreach (XElement task in tasks)
            {
                rows.Append("<z:row");
                // Each row carries only these four fields, copied from tasks.xml, whereas
                // SharePoint's rows also carry the task list's other ows_ fields, such as ows_ID.
                foreach (string name in new[] { "Title", "AssignedTo", "Status", "DueDate" })
                    rows.Append(" ows_" + name + "=\"" + SecurityElement.Escape((string)task.Attribute(name) ?? string.Empty) + "\"");
                rows.Append(" />");
            }

            status = 200;
            return Envelope("<GetToDosForItemResponse xmlns=\"" + WorkflowNs + "\"><GetToDosForItemResult><ToDoData xmlns=\"\">" +
                "<xml xmlns:rs=\"urn:schemas-microsoft-com:rowset\" xmlns:z=\"#RowsetSchema\"><rs:data ItemCount=\"" + tasks.Count + "\">" +
                rows + "</rs:data></xml></ToDoData></GetToDosForItemResult></GetToDosForItemResponse>");
        }

        private static string Envelope(string content)
        {
            return "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>" +
                content + "</soap:Body></soap:Envelope>";
        }

        public void Dispose()
        {
            listener.Close();
        }
    }
}
