// Stand-in for RawPrint (sends a file's bytes straight to a Windows printer spooler; not served here). No printer
// here: each job's bytes are written as a file into the folder of the setting PdfPrintFolder (environment), else
// the temp folder. Only the members that 008's callers use.
using System;
using System.IO;

namespace RawPrint
{
    public partial class Printer
    {
        public void PrintRawFile(string printer, string path, bool paused)
        {
            using (var file = File.OpenRead(path)) PrintRawStream(printer, file, Path.GetFileName(path), paused);
        }

        public void PrintRawStream(string printer, Stream stream, string documentName, bool paused)
        {
            var folder = Environment.GetEnvironmentVariable("PdfPrintFolder") ?? Path.GetTempPath();
            var safe = string.Join("_", $"print-{printer}-{DateTime.Now:yyyyMMddHHmmssfff}-{documentName}".Split(Path.GetInvalidFileNameChars()));
            if (stream.CanSeek) stream.Position = 0;
            using (var file = File.Create(Path.Combine(folder, safe))) stream.CopyTo(file);
        }
    }
}
