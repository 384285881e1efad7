/*
 * Shows the certificates linked to one local company in a grid and lets the user add, unlink or
 * export them. The constructor keeps the company, resolves the company and billing-file services,
 * defines the grid columns and then loads the grid from the service. Adding reads the chosen file
 * through the billing-file service, sends the new Certificado through a details dialog and saves
 * it. Unlinking passes the selected row to the company service. Both add and unlink reload the
 * grid from the service. Exporting looks up the focused certificate's stored file by ArquivoId and
 * writes it under the path the user picked.
 */
using MeldeVel.UI.ParametrosGerais.Certificados;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using Obberel.UI;
using MeldeVel.Dominio.ParametroGerais.Certificados;
using MeldeVel.Dominio.CobrancaBancaria.Arquivos;
using System.ComponentModel;
using MeldeVel.UI.Pagamentos.Extensoes;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Form = Obberel.UI.Form;
using Button = Obberel.UI.Button;
using DataGrid = Obberel.UI.DataGrid;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;

namespace MeldeVel.UI.CobrancaEletronica.EmpresasLocal
{
    /// <summary>
    /// A modal form bound to a single EmpresaLocal, which is held in a readonly field and so stays
    /// the same for the form's lifetime.
    /// </summary>
    public class FormEmpresaLocalCertificadoLista : Form
    {
        public FormEmpresaLocalCertificadoLista(EmpresaLocal empresaLocal)
        {
            InitializeComponent();
            _empresaLocal = empresaLocal;
            // Services are resolved after InitializeComponent and before the controls are filled,
            // since PreencherControles already calls the service.
            _servicoDeEmpresaLocal = this.Resolve<IServicoDeEmpresaLocal>();
            _todosOsDeArquivosCobranca = this.Resolve<ITodosOsDeArquivosCobranca>();
            PrepararTela();
            PreencherControles();
            // The form opens in OK mode because the list itself has no pending edits; changes are
            // saved from the add and remove actions.
            UpdateFormMode(cmdOk, BoFormMode.fm_OK_MODE);
        }

        /// <summary>
        /// Runs once in the constructor, before the first PreencherControles, so the columns exist
        /// before any data is bound.
        /// </summary>
        private void PrepararTela()
        {
            FormatarGrid();
        }

        private void PreencherControles()
        {
            empresaCodigoText.Text = _empresaLocal.Codigo.ToString();
            empresaNomeText.Text = _empresaLocal.NomeDaEmpresa;
            // Called again after every save or removal, so this must stay a fresh query for the
            // company given in the constructor.
            var certificados = _servicoDeEmpresaLocal.ObterCertificadosPor(_empresaLocal);
            grdCertificado.DataSource = certificados;
            viewCertificado.BestFitColumns();
        }

        /// <summary>
        /// Columns appear in the order added. ComoDataHora is chained only after the two date
        /// fields, DataDeExpiracao and DataCriacao.
        /// </summary>
        private void FormatarGrid()
        {
            viewCertificado
               .DefinirColunasCom<Certificado>()
               .IncluirCampo(c => c.DataDeExpiracao, "Data de Expiração")
               .ComoDataHora()
               .IncluirCampo(c => c.NomeDoArquivo, "Nome do Arquivo")
               .IncluirCampo(c => c.Descricao, "Certificado")
               .IncluirCampo(c => c.UsuarioCriacao, "Incluído por")
               .IncluirCampo(c => c.DataCriacao, "Data de Inclusão")
               .ComoDataHora();
        }

        /// <summary>
        /// Only sets the result and closes. Nothing is saved here, because add and unlink already
        /// persist their changes when they run.
        /// </summary>
        private void cmdOk_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception erro)
            {
                ShowMessageError(erro);
            }
        }

        /// <summary>
        /// Builds a new certificate from a file on disk. Any error from reading the file or from
        /// the save inside ExibirDetalhesDoCertificado is caught below and shown as a message.
        /// </summary>
        private void cmdNovo_Click(object sender, EventArgs e)
        {
            try
            {
                string caminhoDoArquivo;
                using (var openFileDialog = new OpenFileDialog())
                {
                    openFileDialog.Filter = "Certificados|*.cer;*.crt;*.pfx;*.p12";

                    openFileDialog.Title = "Selecione um certificado";

                    // Cancelling the dialog leaves without reading a file or creating a
                    // certificate.
                    if (openFileDialog.ShowDialog(this) != DialogResult.OK) return;

                    caminhoDoArquivo = openFileDialog.FileName;
                }
                // Only the file contents and the bare name are set here. For example,
                // "C:\certs\empresa.pfx" gives NomeDoArquivo "empresa.pfx", whose extension later
                // drives the export. The details dialog fills in the remaining fields.
                var certificado = new Certificado
                {
                    Arquivo = _todosOsDeArquivosCobranca.LerArquivo(caminhoDoArquivo),
                    NomeDoArquivo = Path.GetFileName(caminhoDoArquivo),
                };

                ExibirDetalhesDoCertificado(certificado);
            }
            catch (System.Exception erro)
            {
                ShowMessageError(erro);
            }
        }

        /// <summary>
        /// Has no try/catch of its own, so a failing save surfaces in the caller's handler. When
        /// that happens, the grid is not reloaded and no success message appears.
        /// </summary>
        private void ExibirDetalhesDoCertificado(Certificado certificado)
        {
            // The branch code is set before the details dialog opens so the dialog and the save
            // both see the certificate tied to this company's branch.
            certificado.FilialCodigo = _empresaLocal.CodigoDaFilial;
            var form = new DetalhesCertificadoForm(certificado);
            var resultado = form.ShowDialog(this) == DialogResult.OK;
            if (!resultado) return;
            // The certificate is saved only when the details dialog returns OK, and what is saved
            // is the dialog's Certificado, which may hold the user's edits.
            _servicoDeEmpresaLocal.SalvarCertificado(form.Certificado);
            // The grid is reloaded from the service after each change so it shows the stored state
            // rather than the in-memory object.
            PreencherControles();
            ShowSucessfullMessage("Operação realizada com sucesso.");
        }

        /// <summary>
        /// Unlinks one certificate from this company after confirmation and then reloads the grid.
        /// </summary>
        private void btRemover_Click(object sender, EventArgs e)
        {
            try
            {
                int[] rows = viewCertificado.GetSelectedRows();
                // An empty selection simply returns with no message, unlike export, which reports
                // a missing row as an error.
                if (rows.Length == 0) return;
                // Only the first selected row is unlinked, even when several are selected.
                Certificado certificado = viewCertificado.GetRow(rows[0]) as Certificado;
                if (certificado is null ) return;
                // Nothing is unlinked unless the user answers Yes; closing the box counts as No.
                if (MessageBox("Deseja desvincular o certificado selecionado para esta empresa?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
                // The service takes a list, so the single certificate is wrapped in a one-element
                // list.
                _servicoDeEmpresaLocal.RemoverVincularCertificadoEmpresa(new List<Certificado> { certificado });
                PreencherControles();
                ShowSucessfullMessage("Operação realizada com sucesso.");
            }
            catch (Exception erro)
            {
                ShowMessageError(erro);
            }
        }

        /// <summary>
        /// Writes the stored file of the focused certificate to a path the user picks.
        /// </summary>
        private void cmdExportar_Click(object sender, EventArgs e)
        {
            try
            {
                // The focused row, not the selection, decides what is exported, and an invalid
                // handle means the grid is empty or nothing is focused; the throw ends in the
                // catch below as an error message.
                if (!viewCertificado.IsValidRowHandle(viewCertificado.FocusedRowHandle)) throw new Exception("Não há certificado selecionado");
                var certificado = viewCertificado.GetFocusedRow() as Certificado;
                if (certificado is null) throw new Exception("Não há certificado selecionado");

                string caminhoDoArquivo;

                using (var saveFileDialog = new SaveFileDialog())
                {
                    saveFileDialog.OverwritePrompt = true;
                    saveFileDialog.RestoreDirectory = true;

                    saveFileDialog.Filter = "Certificados|*.cer;*.crt;*.pfx;*.p12";

                    if (saveFileDialog.ShowDialog(this) != DialogResult.OK) return;

                    caminhoDoArquivo = saveFileDialog.FileName;

                }

                var extensao = Path.GetExtension(certificado.NomeDoArquivo);
                // The saved file always takes the extension of the stored file name, whatever the
                // user typed; for example "backup.txt" chosen for "empresa.pfx" becomes
                // "backup.pfx". If NomeDoArquivo has no extension, the extension is stripped from
                // the chosen path.
                caminhoDoArquivo = Path.ChangeExtension(caminhoDoArquivo, extensao);

                // The grid row holds only a reference to its stored file through ArquivoId, so the
                // file record is fetched here before it is exported.
                var arquivoCobranca = _todosOsDeArquivosCobranca.ObterPor(certificado.ArquivoId);
                // Exportar receives only the directory, so the chosen file name travels on the
                // record's Nome; changing this order would write under the stored name instead.
                arquivoCobranca.Nome = Path.GetFileName(caminhoDoArquivo);
                _todosOsDeArquivosCobranca.Exportar(arquivoCobranca, Path.GetDirectoryName(caminhoDoArquivo), true, false);

                // The path shown is the one after the extension change, which may differ from what
                // the user typed.
                ShowSucessfullMessage($"Arquivo foi salvo com sucesso em {caminhoDoArquivo}");
            }
            catch (Exception err)
            {
                ShowMessageError(err);
            }
        }

        /// <summary>
        /// Standard designer disposal. Because components is never assigned in InitializeComponent,
        /// in practice only the base disposal runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer layout code. It wires each button's Click to its handler; note that cmdRemover
        /// is wired to btRemover_Click. Both company text boxes are disabled, so they only display
        /// the values set in PreencherControles.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormEmpresaLocalCertificadoLista));
            cmdOk = new Button();
            grdCertificado = new DataGrid();
            viewCertificado = new DevExpress.XtraGrid.Views.Grid.GridView();
            cmdExportar = new Button();
            cmdNovo = new Button();
            empresaNomeText = new EditText();
            empresaCodigoText = new EditText();
            staticText3 = new StaticText();
            cmdRemover = new Button();
            ((ISupportInitialize)grdCertificado).BeginInit();
            ((ISupportInitialize)viewCertificado).BeginInit();
            ((ISupportInitialize)empresaNomeText.Properties).BeginInit();
            ((ISupportInitialize)empresaCodigoText.Properties).BeginInit();
            SuspendLayout();
            // 
            // cmdOk
            // 
            cmdOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            cmdOk.Location = new System.Drawing.Point(13, 354);
            cmdOk.Name = "cmdOk";
            cmdOk.Size = new System.Drawing.Size(80, 23);
            cmdOk.TabIndex = 12;
            cmdOk.Text = "Ok";
            cmdOk.Click += cmdOk_Click;
            // 
            // grdCertificado
            // 
            grdCertificado.Anchor = AnchorStyles.Top | AnchorStyles.Right | AnchorStyles.Bottom | AnchorStyles.Left;
            grdCertificado.DontSavePosition = false;
            grdCertificado.Font = new System.Drawing.Font("Tahoma", 7.25F);
            grdCertificado.Location = new System.Drawing.Point(8, 35);
            grdCertificado.MainView = viewCertificado;
            grdCertificado.Name = "grdCertificado";
            grdCertificado.Size = new System.Drawing.Size(782, 301);
            grdCertificado.TabIndex = 91;
            grdCertificado.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { viewCertificado });
            // 
            // viewCertificado
            // 
            viewCertificado.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            viewCertificado.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            viewCertificado.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            viewCertificado.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            viewCertificado.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            viewCertificado.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            viewCertificado.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            viewCertificado.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            viewCertificado.GridControl = grdCertificado;
            viewCertificado.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            viewCertificado.Name = "viewCertificado";
            viewCertificado.OptionsView.ColumnAutoWidth = false;
            viewCertificado.OptionsView.ShowDetailButtons = false;
            viewCertificado.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            viewCertificado.OptionsView.ShowGroupPanel = false;
            // 
            // cmdExportar
            // 
            cmdExportar.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            cmdExportar.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("cmdExportar.ImageOptions.Image");
            cmdExportar.Location = new System.Drawing.Point(711, 351);
            cmdExportar.Name = "cmdExportar";
            cmdExportar.Size = new System.Drawing.Size(79, 26);
            cmdExportar.TabIndex = 94;
            cmdExportar.Text = "Exportar";
            cmdExportar.Click += cmdExportar_Click;
            // 
            // cmdNovo
            // 
            cmdNovo.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            cmdNovo.Location = new System.Drawing.Point(541, 351);
            cmdNovo.Name = "cmdNovo";
            cmdNovo.Size = new System.Drawing.Size(79, 26);
            cmdNovo.TabIndex = 93;
            cmdNovo.Text = "Novo";
            cmdNovo.Click += cmdNovo_Click;
            // 
            // empresaNomeText
            // 
            empresaNomeText.Anchor = AnchorStyles.Top | AnchorStyles.Right | AnchorStyles.Left;
            empresaNomeText.DataSourceInformation = null;
            empresaNomeText.Enabled = false;
            empresaNomeText.Location = new System.Drawing.Point(157, 12);
            empresaNomeText.Name = "empresaNomeText";
            empresaNomeText.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            empresaNomeText.Properties.Appearance.Options.UseFont = true;
            empresaNomeText.Properties.Appearance.Options.UseTextOptions = true;
            empresaNomeText.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            empresaNomeText.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            empresaNomeText.Properties.AppearanceDisabled.Options.UseBackColor = true;
            empresaNomeText.Properties.AppearanceDisabled.Options.UseForeColor = true;
            empresaNomeText.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            empresaNomeText.Properties.AppearanceFocused.Options.UseBackColor = true;
            empresaNomeText.Properties.AppearanceFocused.Options.UseForeColor = true;
            empresaNomeText.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            empresaNomeText.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            empresaNomeText.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            empresaNomeText.Properties.AutoHeight = false;
            empresaNomeText.Properties.DisplayFormat.FormatString = "f0";
            empresaNomeText.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            empresaNomeText.Properties.EditFormat.FormatString = "f0";
            empresaNomeText.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            empresaNomeText.Size = new System.Drawing.Size(458, 17);
            empresaNomeText.TabIndex = 97;
            // 
            // empresaCodigoText
            // 
            empresaCodigoText.DataSourceInformation = null;
            empresaCodigoText.Enabled = false;
            empresaCodigoText.Location = new System.Drawing.Point(61, 12);
            empresaCodigoText.Name = "empresaCodigoText";
            empresaCodigoText.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            empresaCodigoText.Properties.Appearance.Options.UseFont = true;
            empresaCodigoText.Properties.Appearance.Options.UseTextOptions = true;
            empresaCodigoText.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            empresaCodigoText.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            empresaCodigoText.Properties.AppearanceDisabled.Options.UseBackColor = true;
            empresaCodigoText.Properties.AppearanceDisabled.Options.UseForeColor = true;
            empresaCodigoText.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            empresaCodigoText.Properties.AppearanceFocused.Options.UseBackColor = true;
            empresaCodigoText.Properties.AppearanceFocused.Options.UseForeColor = true;
            empresaCodigoText.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            empresaCodigoText.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            empresaCodigoText.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            empresaCodigoText.Properties.AutoHeight = false;
            empresaCodigoText.Properties.DisplayFormat.FormatString = "f0";
            empresaCodigoText.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            empresaCodigoText.Properties.EditFormat.FormatString = "f0";
            empresaCodigoText.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            empresaCodigoText.Size = new System.Drawing.Size(90, 17);
            empresaCodigoText.TabIndex = 96;
            // 
            // staticText3
            // 
            staticText3.LinkedTo = empresaCodigoText;
            staticText3.Location = new System.Drawing.Point(7, 12);
            staticText3.Name = "staticText3";
            staticText3.Size = new System.Drawing.Size(54, 17);
            staticText3.TabIndex = 95;
            staticText3.Text = "Empresa";
            // 
            // cmdRemover
            // 
            cmdRemover.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            cmdRemover.Location = new System.Drawing.Point(626, 351);
            cmdRemover.Name = "cmdRemover";
            cmdRemover.Size = new System.Drawing.Size(79, 26);
            cmdRemover.TabIndex = 93;
            cmdRemover.Text = "Remover";
            cmdRemover.Click += btRemover_Click;
            // 
            // FormEmpresaLocalCertificadoLista
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            Appearance.Options.UseFont = true;
            ClientSize = new System.Drawing.Size(804, 389);
            Controls.Add(empresaNomeText);
            Controls.Add(empresaCodigoText);
            Controls.Add(staticText3);
            Controls.Add(cmdExportar);
            Controls.Add(cmdRemover);
            Controls.Add(cmdNovo);
            Controls.Add(grdCertificado);
            Controls.Add(cmdOk);
            IconOptions.ShowIcon = false;
            Name = "FormEmpresaLocalCertificadoLista";
            Text = "Lista de Certificados da Empresas";
            ((ISupportInitialize)grdCertificado).EndInit();
            ((ISupportInitialize)viewCertificado).EndInit();
            ((ISupportInitialize)empresaNomeText.Properties).EndInit();
            ((ISupportInitialize)empresaCodigoText.Properties).EndInit();
            ResumeLayout(false);
        }

        #endregion Windows Form Designer generated code
        /// <summary>
        /// Supplies the header values, the query key for the certificate list and the branch code
        /// stamped on new certificates.
        /// </summary>
        private readonly EmpresaLocal _empresaLocal;
        /// <summary>
        /// Lists, saves and unlinks certificates for the company, and every grid reload goes
        /// through it.
        /// </summary>
        private readonly IServicoDeEmpresaLocal _servicoDeEmpresaLocal;
        private Button cmdOk;
        private DataGrid grdCertificado;
        private DevExpress.XtraGrid.Views.Grid.GridView viewCertificado;
        private Button cmdExportar;
        private Button cmdNovo;
        private EditText empresaNomeText;
        private EditText empresaCodigoText;
        private StaticText staticText3;
        private Button cmdRemover;
        /// <summary>
        /// Reads the bytes of a newly chosen certificate file, and fetches and exports stored files
        /// by id.
        /// </summary>
        private readonly ITodosOsDeArquivosCobranca _todosOsDeArquivosCobranca;

        /// <summary>
        /// Container for designer components, disposed in Dispose when set.
        /// </summary>
        private IContainer components = null;
    }
}
