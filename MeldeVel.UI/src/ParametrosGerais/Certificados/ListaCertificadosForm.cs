/*
 * Shows stored certificates in a grid and lets the user add, export or remove them, with each
 * change going through the certificate service and followed by a reload of the grid. The
 * constructor's order matters: the services and the branch list are resolved first, because the
 * grid's branch column is built from that list before the rows are loaded. New certificates are
 * read from a chosen .pfx/.p12 file and completed and confirmed in a details dialog before they
 * are saved. Every handler catches exceptions and shows them through ShowMessageError.
 */
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using MeldeVel.Dominio.CobrancaBancaria.Arquivos;
using MeldeVel.Dominio.Filiais;
using MeldeVel.Dominio.ParametroGerais.Certificados;
using MeldeVel.UI.Pagamentos.Extensoes;
using Obberel.UI;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;

namespace MeldeVel.UI.ParametrosGerais.Certificados
{
    public partial class ListaCertificadosForm : Obberel.UI.Form
    {
        private ITodosOsDeArquivosCobranca _todosOsDeArquivosCobranca;
        private IServicoCertificado _servicoCertificado;
        private ITodasAsFiliais _todasAsFiliais;
        /// <summary>
        /// Loaded once at construction and never refreshed, so the Filial combo column only lists
        /// branches that existed when the form opened.
        /// </summary>
        private List<Filial> _filias;

        public ListaCertificadosForm()
        {
            InitializeComponent();
            // Must precede PrepararTela, since FormatarGrid passes _filias to the Filial combo
            // column.
            CarregarDadosAuxiliares();
            PrepararTela();
        }

        private void CarregarDadosAuxiliares()
        {
            _todosOsDeArquivosCobranca = this.Resolve<ITodosOsDeArquivosCobranca>();
            _servicoCertificado = this.Resolve<IServicoCertificado>();
            _todasAsFiliais = this.Resolve<ITodasAsFiliais>();
            _filias = _todasAsFiliais.ObterTodas();
        }

        private void PrepararTela()
        {
            FormatarGrid();
            PreencherGrid();
        }

        private void PreencherGrid()
        {
            // Setting DataSource to null first drops the old binding before the freshly fetched
            // list from ObterTodos is attached.
            grdCertificado.DataSource = null;
            grdCertificado.DataSource = _servicoCertificado.ObterTodos();
            viewCertificado.BestFitColumns();
        }


        private void FormatarGrid()
        {
            // Only Codigo is built with permitirEdicao true. FilialCodigo is shown through the
            // branch list as "code - company name", so a code matching no loaded branch has no
            // caption to display.
            viewCertificado.DefinirColunasCom<Certificado>()
                .IncluirCampo(c => c.Codigo, "Código", permitirEdicao: true).ComoInteiro()
                .IncluirCampo(c => c.FilialCodigo, "Filial", false)
                    .ComoCombo(_filias, e => e.Codigo, e => $"{e.Codigo} - {e.NomeDaEmpresa}")
                .IncluirCampo(c => c.DataDeExpiracao, "Data de Expiração", false).ComoDataHora()
                .IncluirCampo(c => c.NomeDoArquivo, "Nome do Arquivo", false)
                .IncluirCampo(c => c.Descricao, "Certificado", false)
                .IncluirCampo(c => c.UsuarioCriacao, "Incluído por", false)
                .IncluirCampo(c => c.DataCriacao, "Data de Inclusão", false).ComoDataHora()
                .IncluirCampo(c => c.UsuarioAlteracao, "Alterado por", false)
                .IncluirCampo(c => c.DataAlteracao, "Data Alteração", false).ComoDataHora();
        }

        private void cmdNovo_Click(object sender, EventArgs e)
        {
            try
            {
                var filePath = string.Empty;
                using (var openFileDialog = new OpenFileDialog())
                {
                    openFileDialog.Filter = "Certificados|*.pfx;*.p12";
                    openFileDialog.Title = "Selecione um certificado";
                    // Cancelling the dialog returns before any file is read or any certificate is
                    // built.
                    if (openFileDialog.ShowDialog(this) != DialogResult.OK)
                        return;
                    filePath = openFileDialog.FileName;
                }
                // Only the file content and bare file name are set here. The remaining fields are
                // left to the details dialog.
                var certificado = new Certificado()
                {
                    Arquivo = _todosOsDeArquivosCobranca.LerArquivo(filePath),
                    NomeDoArquivo = Path.GetFileName(filePath),
                };
                ExibirDetalhesDoCertificado(certificado);
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        private void ExibirDetalhesDoCertificado(Certificado certificado)
        {
            var formDetalhes = new DetalhesCertificadoForm(certificado);
            // Save, refresh and the success message happen only on OK. The object saved is the one
            // the dialog exposes, not necessarily the one passed in.
            if (formDetalhes.ShowDialog(this) != DialogResult.OK)
                return;
            _servicoCertificado.Salvar(formDetalhes.Certificado);
            PreencherGrid();
            ShowSucessfullMessage("Operação realizada com sucesso.");
        }

        private void cmdExportar_Click(object sender, EventArgs e)
        {
            try
            {
                // Both checks throw the same message: first when there is no valid focused row,
                // then when the focused row is not a Certificado. The catch below shows it.
                if (!viewCertificado.IsValidRowHandle(viewCertificado.FocusedRowHandle))
                    throw new Exception("Não há certificado selecionado");
                var certificado = viewCertificado.GetFocusedRow() as Certificado;
                if (certificado == null)
                    throw new Exception("Não há certificado selecionado");
                var filePathOut = string.Empty;
                using (var saveFileDialog = new SaveFileDialog())
                {
                    saveFileDialog.OverwritePrompt = true;
                    saveFileDialog.RestoreDirectory = true;
                    saveFileDialog.Filter = "Certificados|*.cer;*.crt;*.pfx;*.p12";
                    if (saveFileDialog.ShowDialog(this) != DialogResult.OK) return;
                    filePathOut = saveFileDialog.FileName;
                }
                // The stored file's extension replaces whatever the user typed. For example,
                // choosing "backup.cer" for a stored "empresa.pfx" writes "backup.pfx".
                var currentFileExtension = Path.GetExtension(certificado.NomeDoArquivo);
                filePathOut = Path.ChangeExtension(filePathOut, currentFileExtension);
                // The bytes come from the billing-file record linked by ArquivoId. That record is
                // renamed to the chosen file name and exported into the chosen folder.
                var arquivoCobranca = _todosOsDeArquivosCobranca.ObterPor(certificado.ArquivoId);
                arquivoCobranca.Nome = Path.GetFileName(filePathOut);
                _todosOsDeArquivosCobranca.Exportar(arquivoCobranca, Path.GetDirectoryName(filePathOut), true, false);
                ShowSucessfullMessage("Arquivo foi salvo com sucesso em " + filePathOut);
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        private void btRemover_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the first selected row is used. With no selection, indexing the empty array
                // throws, and the catch shows that exception.
                var certificado = viewCertificado.GetRow(viewCertificado.GetSelectedRows()[0]) as Certificado;
                if (certificado == null) return;
                if (MessageBox("Deseja Remover o certificado selecionado", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
                // The removal call takes a list, so the single certificate is wrapped in a
                // one-item list.
                _servicoCertificado.RemoverPor(new List<Certificado> { certificado });
                PreencherGrid();
                ShowSucessfullMessage("Operação realizada com sucesso.");
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        private void cmdOk_Click(object sender, EventArgs e)
        {
            try
            {
                // The OK result is set before Close so the caller sees OK.
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }
    }
}
