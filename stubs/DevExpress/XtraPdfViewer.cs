// Stand-in for DevExpress (WinForms suite): DevExpress.XtraPdfViewer. No PDF renderer runs here: the viewer keeps the
// loaded document and shows its size and page count, with a button that opens it in the system's PDF viewer.
using System;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace DevExpress.XtraPdfViewer
{
    public partial class PdfViewer : UserControl
    {
        private readonly Label _info = new Label { Dock = DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleCenter };
        private byte[] _documento = new byte[0];

        public PdfViewer()
        {
            var abrir = new System.Windows.Forms.Button { Text = "Abrir PDF", Dock = DockStyle.Bottom, Height = 28 };
            abrir.Click += (s, e) =>
            {
                var caminho = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".pdf");
                File.WriteAllBytes(caminho, _documento);
                try { Process.Start(new ProcessStartInfo(caminho) { UseShellExecute = true }); } catch (Exception ex) { _info.Text += Environment.NewLine + ex.Message; }
            };
            Controls.Add(_info);
            Controls.Add(abrir);
        }

        /// <summary>The loaded document's bytes.</summary>
        public byte[] Document => _documento;
        public int PageCount { get; private set; }

        public void LoadDocument(Stream stream)
        {
            using var copia = new MemoryStream();
            if (stream.CanSeek) stream.Position = 0;
            stream.CopyTo(copia);
            Carregar(copia.ToArray());
        }

        public void LoadDocument(string path) => Carregar(File.ReadAllBytes(path));

        public void LoadDocument(byte[] bytes) => Carregar(bytes);

        private void Carregar(byte[] bytes)
        {
            _documento = bytes;
            var texto = System.Text.Encoding.ASCII.GetString(bytes);
            // The count matches "/Type /Page" but not "/Pages" in the raw bytes read as ASCII, so
            // pages kept inside compressed object streams go uncounted, unlike DevExpress, which
            // parses the document.
            PageCount = Regex.Matches(texto, @"/Type\s*/Page(?!s)").Count;
            _info.Text = $"Documento PDF: {bytes.Length} bytes, {PageCount} página(s)";
        }

        public void CloseDocument() => Carregar(new byte[0]);
    }
}
