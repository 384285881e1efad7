// Stand-in for DevExpress.Pdf's PdfDocumentProcessor (merging, loading, saving and printing PDF documents),
// handing on to PDFsharp. Saving with password protection maps PdfSaveOptions/PdfEncryptionOptions onto PDFsharp's
// security settings. Only the members that 008's and 004's callers use.
using System;
using System.Drawing.Printing;
using System.IO;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using PdfSharp.Pdf.Security;

namespace DevExpress.Pdf
{
    public class PdfDocumentProcessor : IDisposable
    {
        public PdfDocument? Document { get; private set; }

        public void CreateEmptyDocument() => Document = new PdfDocument();

        public void LoadDocument(string fileName) => Document = PdfReader.Open(fileName, PdfDocumentOpenMode.Modify);

        public void LoadDocument(Stream stream)
        {
            stream.Position = 0;
            Document = PdfReader.Open(stream, PdfDocumentOpenMode.Modify);
        }

        /// <summary>Appends every page of the given PDF to the current document.</summary>
        public void AppendDocument(string fileName)
        {
            using (var source = PdfReader.Open(fileName, PdfDocumentOpenMode.Import)) Append(source);
        }

        public void AppendDocument(Stream stream)
        {
            stream.Position = 0;
            using (var source = PdfReader.Open(stream, PdfDocumentOpenMode.Import)) Append(source);
        }

        private void Append(PdfDocument source)
        {
            if (Document == null) throw new InvalidOperationException("CreateEmptyDocument or LoadDocument first.");
            foreach (var page in source.Pages) Document.AddPage(page);
        }

        public void SaveDocument(Stream stream)
        {
            if (Document == null) throw new InvalidOperationException("No document.");
            Document.Save(stream, false);
            stream.Position = 0;
        }

        public void SaveDocument(string fileName)
        {
            using (var file = File.Create(fileName)) SaveDocument(file);
        }

        /// <summary>
        /// No printer here: the job that would go to the printer is written as a PDF, once per copy count, into the
        /// folder of the setting PdfPrintFolder (environment), else the temp folder.
        /// </summary>
        public void Print(PdfPrinterSettings settings)
        {
            if (Document == null || Document.PageCount == 0) return;
            var folder = Environment.GetEnvironmentVariable("PdfPrintFolder") ?? Path.GetTempPath();
            var name = string.Join("_", (settings.Settings.PrinterName ?? "printer").Split(Path.GetInvalidFileNameChars()));
            SaveDocument(Path.Combine(folder, $"print-{name}-{DateTime.Now:yyyyMMddHHmmssfff}-x{settings.Settings.Copies}.pdf"));
        }

        /// <summary>The new document is saved to the file by SaveDocument(fileName, …).</summary>
        public void CreateEmptyDocument(string fileName) => CreateEmptyDocument();

        public void CloseDocument()
        {
            Document?.Dispose();
            Document = null;
        }

        public void Dispose() => CloseDocument();

        public void SaveDocument(string fileName, PdfSaveOptions options, bool detachDocument)
        {
            if (Document == null) throw new InvalidOperationException("No document.");
            var encryption = options?.EncryptionOptions;
            if (encryption != null)
            {
                var security = Document.SecuritySettings;
                if (encryption.Algorithm != PdfEncryptionAlgorithm.ARC4) Document.SecurityHandler.SetEncryptionToV4UsingAES();
                security.OwnerPassword = encryption.OwnerPasswordString;
                security.UserPassword = encryption.UserPasswordString;
                security.PermitPrint = encryption.PrintingPermissions != PdfDocumentPrintingPermissions.NotAllowed;
                security.PermitFullQualityPrint = encryption.PrintingPermissions == PdfDocumentPrintingPermissions.Allowed;
                security.PermitExtractContent = encryption.DataExtractionPermissions != PdfDocumentDataExtractionPermissions.NotAllowed;
                security.PermitAssembleDocument = encryption.ModificationPermissions != PdfDocumentModificationPermissions.NotAllowed;
                security.PermitModifyDocument = encryption.ModificationPermissions == PdfDocumentModificationPermissions.Allowed;
                security.PermitAnnotations = encryption.InteractivityPermissions != PdfDocumentInteractivityPermissions.NotAllowed;
                security.PermitFormsFill = encryption.InteractivityPermissions != PdfDocumentInteractivityPermissions.NotAllowed;
            }
            SaveDocument(fileName);
            if (detachDocument) CloseDocument();
        }
    }

    public class PdfPrinterSettings
    {
        public PdfPrinterSettings() : this(new PrinterSettings()) { }
        public PdfPrinterSettings(PrinterSettings settings) { Settings = settings; }
        public PrinterSettings Settings { get; }
        public bool EnableLegacyPrinting { get; set; }
    }

    public class PdfSaveOptions
    {
        public PdfEncryptionOptions? EncryptionOptions { get; set; }
    }

    public class PdfEncryptionOptions
    {
        public PdfDocumentPrintingPermissions PrintingPermissions { get; set; }
        public PdfDocumentDataExtractionPermissions DataExtractionPermissions { get; set; }
        public PdfDocumentModificationPermissions ModificationPermissions { get; set; }
        public PdfDocumentInteractivityPermissions InteractivityPermissions { get; set; }
        public string? OwnerPasswordString { get; set; }
        public string? UserPasswordString { get; set; }
        public PdfEncryptionAlgorithm Algorithm { get; set; }
    }

    public enum PdfDocumentPrintingPermissions { NotAllowed, LowQuality, Allowed }
    public enum PdfDocumentDataExtractionPermissions { NotAllowed, Accessibility, Allowed }
    public enum PdfDocumentModificationPermissions { NotAllowed, DocumentAssembling, Allowed }
    public enum PdfDocumentInteractivityPermissions { NotAllowed, FormFillingAndSigning, Allowed }
    public enum PdfEncryptionAlgorithm { ARC4, AES128, AES256 }
}
