// Stand-in for DevExpress.Pdf (PDF merging, saving and printing), handing on to PDFsharp: the members
// 004's callers add to 008's: disposal and CloseDocument, CreateEmptyDocument with a target file,
// saving with password protection (PdfSaveOptions/PdfEncryptionOptions onto PDFsharp's security
// settings), and the legacy-printing flag of the printer settings.
using System;
using System.IO;
using PdfSharp.Pdf;
using PdfSharp.Pdf.Security;

namespace DevExpress.Pdf
{
    public partial class PdfDocumentProcessor : IDisposable
    {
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

    public partial class PdfPrinterSettings
    {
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
