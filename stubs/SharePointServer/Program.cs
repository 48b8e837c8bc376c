// Stand-in for SharePoint: starts the loopback server until Enter is pressed.
using System;
using System.IO;

namespace SharePointServer
{
    public static class Program
    {
        /// <summary>
        /// SharePointServer.exe port [folder]: the folder (default "Site" beside the exe) holds the
        /// documents and tasks.xml.
        /// </summary>
        public static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.WriteLine("Kullanım: SharePointServer.exe <port> [klasör]");
                return 1;
            }
            string folder = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Site");
            using (SharePointSite site = new SharePointSite(int.Parse(args[0]), folder))
            {
                Console.WriteLine("SharePoint stand-in: " + site.Address + " (" + Path.GetFullPath(folder) + ")");
                Console.ReadLine();
            }
            return 0;
        }
    }
}
