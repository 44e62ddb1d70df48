// Stand-in for BatchPatch's update server: an HTTP server on the address it is given (an HttpListener prefix
// such as http://<this machine>:<port>/) that serves the latest version's information at "version" (key=value
// lines: Version, Date, Archive, Notes) and, at the Archive name, a release zip it builds from the files it is given.
// Started in-process by the tests, and from the shell as the README shows (UpdateServer.Run).
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;

namespace Stubs
{
    public sealed class UpdateServer : IDisposable
    {
        public const string ArchiveName = "BatchPatch.zip";

        private readonly HttpListener listener = new HttpListener();
        private readonly byte[] info;
        private readonly byte[] archive;

        /// <summary>Milliseconds to wait between 16 KB pieces of the archive, so that a download can be watched.</summary>
        public int ChunkDelay { get; set; }

        public UpdateServer(string prefix, string version, params string[] files)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                using (ZipArchive zip = new ZipArchive(stream, ZipArchiveMode.Create, true))
                    foreach (string file in files)
                        zip.CreateEntryFromFile(file, Path.GetFileName(file));
                archive = stream.ToArray();
            }
            info = Encoding.UTF8.GetBytes("Version=" + version + "\nDate=" + DateTime.Today.ToString("yyyy-MM-dd")
                + "\nArchive=" + ArchiveName + "\nNotes=" + files.Length + " files, " + archive.Length + " bytes\n");
            listener.Prefixes.Add(prefix);
            listener.Start();
            listener.BeginGetContext(Serve, null);
        }

        private void Serve(IAsyncResult ar)
        {
            HttpListenerContext context;
            try
            {
                context = listener.EndGetContext(ar);
                listener.BeginGetContext(Serve, null);
            }
            catch (Exception) { return; } // stopped
            string name = context.Request.Url.Segments.Last();
            byte[] body = name == "version" ? info : name == ArchiveName ? archive : null;
            try
            {
                if (body == null)
                    context.Response.StatusCode = 404;
                else
                {
                    context.Response.ContentLength64 = body.Length;
                    for (int at = 0; at < body.Length; at += 16384)
                    {
                        context.Response.OutputStream.Write(body, at, Math.Min(16384, body.Length - at));
                        Thread.Sleep(ChunkDelay);
                    }
                }
                context.Response.Close();
            }
            catch (Exception) { context.Response.Abort(); } // the client went away
        }

        public void Dispose() => listener.Close();

        /// <summary>Serves until the process ends: csharp -r:BatchPatch.exe -e 'Stubs.UpdateServer.Run(prefix, version, files)'.</summary>
        public static void Run(string prefix, string version, params string[] files)
        {
            using (new UpdateServer(prefix, version, files) { ChunkDelay = 20 })
            {
                Console.WriteLine("Serving version " + version + " at " + prefix + " (Ctrl+C ends)");
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
