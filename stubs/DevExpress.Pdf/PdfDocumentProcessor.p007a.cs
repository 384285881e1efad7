// Stand-in for DevExpress.Pdf's PdfDocumentProcessor (added for 007's slip viewer, which holds it in a using block):
// disposing closes the loaded document.
using System;

namespace DevExpress.Pdf
{
    public partial class PdfDocumentProcessor : IDisposable
    {
        public void Dispose()
        {
            Document?.Dispose();
            Document = null;
        }
    }
}
