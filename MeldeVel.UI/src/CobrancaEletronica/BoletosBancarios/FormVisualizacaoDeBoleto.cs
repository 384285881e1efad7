/*
 * Shows a set of bank boleto PDFs in a tabbed viewer and prints them all as one job. The
 * constructor adds one tab per boleto from the stream dictionary. After each boleto tab it adds a
 * tab for the first fatura report whose boleto has the same Codigo. Printing appends the same
 * streams in the same order to a single document on a separate STA thread. The previous and next
 * buttons move the selected tab, then set which of them is enabled from the new index.
 */
using DevExpress.Pdf;
using DevExpress.XtraPdfViewer;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.RelatoriosModeloDeFatura;
using Obberel.UI;
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using XtraTabControl = DevExpress.XtraTab.XtraTabControl;
using Form = Obberel.UI.Form;
using Button = Obberel.UI.Button;
using Application = System.Windows.Forms.Application;

namespace MeldeVel.UI.CobrancaEletronica.BoletosBancarios;

public partial class FormVisualizacaoDeBoleto : Form
{
    /// <summary>
    /// Each boleto's PDF stream, keyed by the boleto; the enumeration order sets both the tab order
    /// and the print order.
    /// </summary>
    private readonly Dictionary<BoletoDeCobranca, MemoryStream> _boletosImagem;
    private readonly List<RelatorioModeloFatura> _relatoriosModeloDeFatura;

    /// <summary>
    /// Set on the UI thread from the print dialog and read later by the print thread.
    /// </summary>
    private string _printerName;

    private XtraTabControl _tabViewBoes = new();

    public FormVisualizacaoDeBoleto(Dictionary<BoletoDeCobranca, MemoryStream> boletosImagem, List<RelatorioModeloFatura> relatoriosModeloDeFatura)
    {
        // Must run before PreencherControles, which puts the tab control into the viewBoes group
        // box created here.
        InitializeComponent();
        _boletosImagem = boletosImagem;
        _relatoriosModeloDeFatura = relatoriosModeloDeFatura;
        PreencherControles();
    }

    public SaveFileDialog DialogoSalvar { get; set; }

    private void PreencherControles()
    {
        // Replaces the instance made by the field initializer; this one is docked to fill
        // viewBoes.
        _tabViewBoes = new XtraTabControl { Dock = DockStyle.Fill, Parent = viewBoes };
        viewBoes.Controls.Add(_tabViewBoes);

        foreach (var boletoImagem in _boletosImagem)
        {
            var pdfViewer = new PdfViewer { Dock = DockStyle.Fill };
            pdfViewer.LoadDocument(boletoImagem.Value);
            pdfViewer.Show();
            // Example: boleto A with a report and boleto B without one give the tabs Boleto: A,
            // Relatorio: A, Boleto: B.
            _tabViewBoes.TabPages.Add($"Boleto: {boletoImagem.Key.Codigo}").Controls.Add(pdfViewer);

            var relatorioModeloFatura = _relatoriosModeloDeFatura.FirstOrDefault(f =>
                f.BoletoDeCobranca.Codigo == boletoImagem.Key.Codigo);

            // When no report has this Codigo, the boleto gets no report tab.
            if (relatorioModeloFatura is null) continue;

            var relatorioViewPDF = new PdfViewer { Dock = DockStyle.Fill };
            relatorioViewPDF.LoadDocument(relatorioModeloFatura.RelatorioImagem);
            relatorioViewPDF.Show();
            _tabViewBoes.TabPages.Add($"Relatorio: {boletoImagem.Key.Codigo}").Controls.Add(relatorioViewPDF);
        }

        _tabViewBoes.Update();

        SetEnableButton(cmdPrior, false);
        // The first tab is selected after loading, so only Next can start enabled, and only when
        // at least one tab exists.
        SetEnableButton(cmdNext, _tabViewBoes.TabPages.Count > 0);
    }

    private void cmdOk_Click(object sender, EventArgs e)
    {
        try
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
        catch (Exception ex)
        {
            ShowMessageError(ex);
        }
    }

    private void cmdPrint_Click(object sender, EventArgs e)
    {
        try
        {
            var dialog = new PrintDialog();
            if (dialog.ShowDialog(this) != DialogResult.OK) return;
            _printerName = dialog.PrinterSettings.PrinterName;
            Cursor = Cursors.WaitCursor;
            var thMain = new Thread(ExecuteInForeground);
            // The PDF printing runs on its own single-threaded apartment thread.
            thMain.SetApartmentState(ApartmentState.STA);
            thMain.Start();
            // Pumps UI messages until the form is hidden or loses activation; the wait cursor is
            // reset in the finally block only after this loop ends.
            while (Visible && IsActive)
            {
                Application.DoEvents();
            }
        }
        catch (Exception ex)
        {
            ShowMessageError(ex);
        }
        finally
        {
            Cursor = Cursors.Default;
        }
    }

    private void ExecuteInForeground()
    {
        try
        {
            using var pdfDocumentProcessor = new PdfDocumentProcessor();
            var settings = new PrinterSettings { PrinterName = _printerName };
            var printerSettings = new PdfPrinterSettings(settings);
            pdfDocumentProcessor.CreateEmptyDocument();

            // Each boleto is followed by its matching report, the same order as the tabs.
            _boletosImagem.ToList().ForEach(c =>
            {
                pdfDocumentProcessor.AppendDocument(c.Value);

                var boletoRelatorioFatura = _relatoriosModeloDeFatura?.FirstOrDefault(x =>
                    x.BoletoDeCobranca.Codigo == c.Key.Codigo);

                if (boletoRelatorioFatura is not null)
                {
                    pdfDocumentProcessor.AppendDocument(boletoRelatorioFatura.RelatorioImagem);
                }
                Application.DoEvents();
            });

            // All appended pages go to the chosen printer in one print call.
            pdfDocumentProcessor.Print(printerSettings);
            Application.DoEvents();
        }
        catch (Exception ex)
        {
            // Errors on the print thread are reported here and never reach cmdPrint_Click.
            ShowMessageError(ex);
        }
    }

    private void cmdPrior_Click(object sender, EventArgs e)
    {
        try
        {
            // Example: with three tabs at index 1, the index becomes 0, Prior is disabled and Next
            // is enabled because 0 is below 2.
            if (_tabViewBoes.SelectedTabPageIndex > 0) _tabViewBoes.SelectedTabPageIndex--;
            if (sender is Button button)
                SetEnableButton(button, _tabViewBoes.SelectedTabPageIndex > 0);
            SetEnableButton(cmdNext, _tabViewBoes.SelectedTabPageIndex < _tabViewBoes.TabPages.Count - 1);
        }
        catch (Exception ex)
        {
            ShowMessageError(ex);
        }
    }

    private void SetEnableButton(Button button, bool pEnable)
    {
        button.Enabled = pEnable;
    }

    private void cmdNext_Click(object sender, EventArgs e)
    {
        try
        {
            // Example: with three tabs at index 1, the index becomes 2, Next is disabled because 2
            // is not below 2, and Prior is enabled.
            if (_tabViewBoes.SelectedTabPageIndex < _tabViewBoes.TabPages.Count)
                _tabViewBoes.SelectedTabPageIndex++;

            if (sender is Button button)
                SetEnableButton(button,
                    _tabViewBoes.SelectedTabPageIndex < _tabViewBoes.TabPages.Count - 1);
            SetEnableButton(cmdPrior, _tabViewBoes.SelectedTabPageIndex > 0);
        }
        catch (Exception ex)
        {
            ShowMessageError(ex);
        }
    }
}
