/*
 * Shows a caller's list of bank slips in a grid and returns OK or Cancel through DialogResult. The
 * constructor stores the list and captions, builds the controls, then PreparaTela sets the
 * captions, resolves lookup lists and services, defines the grid columns with those lists as combo
 * sources, and binds the slips. Arrow buttons in the slip-number, partner-code and receivable
 * columns read the focused row and open related screens. The partner and receivable screens first
 * require the slip's company to use the same database as the logged-in company. Exceptions raised
 * in the handlers are caught and shown with ShowMessageError instead of leaving the event.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraGrid.Views.Base;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.Comum.Enumeradores;
using Obberel.UI;
using Obberel.UI.Helpers.Extentions;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;

namespace MeldeVel.UI.CobrancaEletronica.BoletosBancarios
{
    public partial class FormExibicaoBoleto : Form
    {
        private Button cmdOk;
        private System.ComponentModel.IContainer components = null;
        private GroupBox gbMensagens;
        private DataGrid grdBoletos;
        private DevExpress.XtraGrid.Views.Grid.GridView ViewBoletos;
        /// <summary>
        /// The lookup lists stay null until CarregarDadosAuxiliares runs. FormatarGridBoletos hands
        /// them to the combo columns, which map a stored id to its description.
        /// </summary>
        private List<BaseParaEnumerador<ModalidadeDeBoletoEnum>> _modalidades;
        private List<BoletoDeCobrancaSituacao> _situacoesBoleto;
        private List<BaseParaEnumerador<StatusDeBoletoEnum>> _statusDeBoleto;
        private List<BaseParaEnumerador<TipoDeDocumentoDeBoletoEnum>> _tipoDeDocumentoDeBoleto;
        /// <summary>
        /// Only the reference is readonly. Rows the caller adds or removes in this same list are
        /// what the grid shows after a rebind.
        /// </summary>
        private readonly List<BoletoDeCobranca> _boletosBancarios;
        private readonly string _titulo;
        private readonly string _descricao;
        private IServicoDeEmpresaLocal _servicoDeEmpresaLocal;
        private IServicoDeContratoBancario _servicoDeContratoBancario;
        /// <summary>
        /// Its BancoDeDados is the value each slip's company is compared with before a linked
        /// screen is opened.
        /// </summary>
        private IEmpresaLocalLogada _empresaLocalLogada;
        private Button btCancelar;
        /// <summary>
        /// Shows the slips about to be emailed and returns OK or Cancel. Each row can also open its
        /// history, partner, receivable or source document.
        /// </summary>
        public FormExibicaoBoleto(List<BoletoDeCobranca> boletosBancarios, string tituloTela = "Exibição Boletos", string descricao = "Boletos para Envio de Email")
        {
            // The caller's list is kept by reference, not copied, and is bound directly to the
            // grid.
            _boletosBancarios = boletosBancarios;
            _titulo = tituloTela;
            _descricao = descricao;
            InitializeComponent();
            // Order matters: the title and auxiliary lists are set up before the grid is
            // formatted, and the grid gets its data only after formatting.
            PreparaTela();
        }

        /// <summary>
        /// If FormatarControles ran before CarregarDadosAuxiliares, the combo columns would be
        /// built from lists that are still null. If PreencherControles ran before formatting, the
        /// data would be bound to a grid with no defined columns.
        /// </summary>
        private void PreparaTela()
        {
            PreencherTitulo();
            CarregarDadosAuxiliares();
            FormatarControles();
            PreencherControles();
        }

        /// <summary>
        /// Replaces the designer's fixed title and group caption with the values given to the
        /// constructor, or with the constructor's defaults.
        /// </summary>
        private void PreencherTitulo()
        {
            Text = _titulo;
            gbMensagens.Text = _descricao;
        }

        /// <summary>
        /// One enumerator service supplies the modality, status and document-type lists. Situations
        /// come from their own source. The services resolved here are kept for the arrow-button
        /// handlers.
        /// </summary>
        private void CarregarDadosAuxiliares()
        {
            var tiposDeDocumento = this.Resolve<ITodosOsEnumeradores>();
            _modalidades = tiposDeDocumento.ObterTodos<ModalidadeDeBoletoEnum>();
           _situacoesBoleto = this.Resolve<ITodasAsBoletoDeCobrancaSituacao>().ObterTodos();
            _statusDeBoleto = tiposDeDocumento.ObterTodos<StatusDeBoletoEnum>();
            _tipoDeDocumentoDeBoleto = tiposDeDocumento.ObterTodos<TipoDeDocumentoDeBoletoEnum>();
            _servicoDeEmpresaLocal = this.Resolve<IServicoDeEmpresaLocal>();
            _servicoDeContratoBancario=this.Resolve<IServicoDeContratoBancario>();
            _empresaLocalLogada =this.Resolve<IEmpresaLocalLogada>();
        }

        private void PreencherControles()
        {
            // Clearing the source first makes the grid rebind even when the same list is assigned
            // again.
            grdBoletos.DataSource = null;
            grdBoletos.DataSource = this._boletosBancarios;
            // BestFitColumns comes after the refresh so that column widths are measured against
            // the bound rows rather than an empty grid.
            grdBoletos.RefreshDataSource();
            ViewBoletos.BestFitColumns();
        }

        private void FormatarControles()
        {
           
            FormatarGridBoletos();
        }

        /// <summary>
        /// Ao clicar no btSeta
        /// Redireciona pare tela FormBoletoCobrancaHistorico
        /// lista de Boletos clique
        /// </summary>
        private void FormatarGridBoletos()
        {
            // The footer shows a row count under the slip number and N2 sums of both value
            // columns. For example, two rows of 100.50 and 49.50 in ValorDaParcela give a footer
            // of 150.00. Status, situation, modality and document type are stored as ids and shown
            // through the combos' value and description selectors. Three columns get arrow
            // buttons, each wired to its own handler.
            ViewBoletos.DefinirColunasCom<BoletoDeCobranca>()
                .ExibirRodape()
                .IncluirCampo(b => b.Codigo, "Boleto Nº").ComSetaLaranja(SetaLaranjaParaBoleto).QuantidadeNoRodape()
                .IncluirCampo(b => b.NossoNumero, "Nosso Número")
                .IncluirCampo(b => b.Status, "Status").ComoCombo(_statusDeBoleto, s => s.Value, s => s.Description)
                .IncluirCampo(b => b.Situacao, "Situação").ComoCombo(_situacoesBoleto, s => s.Id, s => s.Descricao)
                .IncluirCampo(b => b.ModalidadeId, "Modalidade").ComoCombo(_modalidades, m => m.Value, m => m.Description)
                .IncluirCampo(b => b.TipoDeDocumento, "Tipo de Documento").ComoCombo(_tipoDeDocumentoDeBoleto, t => t.Value, t => t.Description)
                .IncluirCampo(b => b.DocumentoId, "Documento")
                .IncluirCampo(b => b.SerialDaNf, "Nota")
                .IncluirCampo(b => b.ParceiroCodigo, "Código Parceiro").ComSetaLaranja(SetaLaranjaParaParceiro)
                .IncluirCampo(b => b.ParceiroNome, "Nome Parceiro")
                .IncluirCampo(b => b.DataLancamento, "Data Lançamento").ComoData()
                .IncluirCampo(b => b.DataVencimento, "Vencimento").ComoData()
                .IncluirCampo(b => b.ValorDaParcela, "Valor da Parcela").ComoDecimal(2).SomarNoRodape("{0:N2}")
                .IncluirCampo(b => b.ValorDocumento, "Valor do Documento").ComoDecimal(2).SomarNoRodape("{0:N2}")
                .IncluirCampo(b => b.CodigoDoContasReceber, "Contas a Receber").ComSetaLaranja(SetaLaranjaParaContasReceber);
            ViewBoletos.CreateMenuExport();
            ViewBoletos.SetColors();
        }

        private void SetaLaranjaParaBoleto(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            try
            {
                // With no valid focused row, for example on an empty grid, the button does
                // nothing.
                if (!this.ViewBoletos.IsValidRowHandle(this.ViewBoletos.FocusedRowHandle))
                    return;

                // Rows that are not a BoletoDeCobranca, such as group rows, give null, and the
                // handler then ends silently.
                var boletoDeCobranca = this.ViewBoletos?.GetRow(this.ViewBoletos.FocusedRowHandle) as BoletoDeCobranca;
                if (boletoDeCobranca == null)
                    return;

                var formBoleto = new FormBoletoCobrancaHistorico(boletoDeCobranca);
                // The history is modal and owned by this form, so this screen is blocked until the
                // history closes.
                formBoleto.ShowDialog(this);
            }
            catch (Exception ex)
            {
                // An exception from building or showing the history form ends up here. It becomes
                // a message instead of escaping the button event.
                ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Ao clicar no btSeta
        /// invoca a tela do parceiro
        /// </summary>
        private void SetaLaranjaParaParceiro(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            try
            {
                if (!this.ViewBoletos.IsValidRowHandle(this.ViewBoletos.FocusedRowHandle))
                    return;

                var boletoDeCobranca = this.ViewBoletos?.GetRow(this.ViewBoletos.FocusedRowHandle) as BoletoDeCobranca;
                if (boletoDeCobranca == null)
                    return;
                // The slip's company is looked up by EmpresaId so that its database can be
                // compared with the logged-in company's database.
                var empresaLocal = this._servicoDeEmpresaLocal.ObterPor(boletoDeCobranca.EmpresaId);
                // The linked screen opens in the logged-in company, so a slip whose company is
                // unknown or lives in another database is refused. The exception becomes the error
                // message shown below.
                if (empresaLocal == null || empresaLocal.BancoDeDados!=_empresaLocalLogada.BancoDeDados)
                    throw new Exception("A empresa do documento não é a empresa corrente.");
                // The partner screen is opened by the partner code, through the permissions form's
                // class id.
                var args = new LinkedButtonEventArgs
                {
                    LinkedObjectType = (BoLinkedObject)FormCentralDeParceiroPermissoes.ClassId, Values = new List<object>() { boletoDeCobranca.ParceiroCodigo }
                };
                // The request goes to the application instance with this form as the source. It
                // carries the linked-object type and the single key value built above.
                Application.GetInstance().PeformLinkedButton(this, args);
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

                /// <summary>
        /// Invoca a tela FormContasReceber
        /// </summary>
        private void SetaLaranjaParaContasReceber(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            try
            {
                if (!this.ViewBoletos.IsValidRowHandle(this.ViewBoletos.FocusedRowHandle))
                    return;

                var boletoDeCobranca = this.ViewBoletos?.GetRow(this.ViewBoletos.FocusedRowHandle) as BoletoDeCobranca;
                if (boletoDeCobranca == null)
                    return;
                // The company check is repeated here and in the document handler in the same form.
                // A change to the rule must be made in each copy.
                var empresaLocal = this._servicoDeEmpresaLocal.ObterPor(boletoDeCobranca.EmpresaId);
                if (empresaLocal == null || empresaLocal.BancoDeDados!=_empresaLocalLogada.BancoDeDados)
                    throw new Exception("A empresa do documento não é a empresa corrente.");
                // The receivable is located by its own code, not by the slip's id.
                var args = new LinkedButtonEventArgs
                {
                    LinkedObjectType = (BoLinkedObject) FormContasReceber.ClassId,
                    Values = new List<object>() {boletoDeCobranca.CodigoDoContasReceber   }
                };
                Application.GetInstance().PeformLinkedButton(this, args); 

            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

                /// <summary>
        /// Invoca a tela de acordo com o tipo de documento do boleto selecionado
        /// </summary>
        private void SetaLaranjaParaDocumento(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // It follows the same guard order as the other arrow handlers: a valid row, a slip
            // row, then the matching company. Only after these does it choose between the
            // grouped-installment form and a linked document.
            try
            {
                if (!this.ViewBoletos.IsValidRowHandle(this.ViewBoletos.FocusedRowHandle))
                    return;

                var boletoDeCobranca = this.ViewBoletos?.GetRow(this.ViewBoletos.FocusedRowHandle) as BoletoDeCobranca;
                if (boletoDeCobranca == null)
                    return;
                var empresaLocal = this._servicoDeEmpresaLocal.ObterPor(boletoDeCobranca.EmpresaId);
                if (empresaLocal == null || empresaLocal.BancoDeDados!=_empresaLocalLogada.BancoDeDados)
                    throw new Exception("A empresa do documento não é a empresa corrente.");

                // Slips that group several installments open the grouped-installment form instead
                // of a linked document. It opens modeless, unlike the history form.
                if (boletoDeCobranca.ParcelasAgrupadas)
                {
                    var formBeletoAgrupadoParcela = new FormBeletoAgrupadoParcela(boletoDeCobranca);
                    formBeletoAgrupadoParcela.Show();
                    return;
                }

                // TipoDeDocumento is cast directly to BoLinkedObject, so its numeric values must
                // match that enum's members for the right screen to open. DocumentoId is passed as
                // the key.
                var args = new LinkedButtonEventArgs
                {
                    LinkedObjectType = (BoLinkedObject) boletoDeCobranca.TipoDeDocumento,
                    Values = new List<object>() { boletoDeCobranca.DocumentoId }
                };
                Application.GetInstance().PeformLinkedButton(this, args);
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
                // The choice reaches the caller only through DialogResult. Closing the modal form
                // with the window's close box gives Cancel, the same as the Cancel button.
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        private void btCancelar_Click(object sender, EventArgs e)
        {
            try
            {
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                this.Close();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the group box anchors on all four sides and the grid fills it, so the
        /// grid grows with the window, while the buttons stay at the bottom left. Multi-select is
        /// on, and the focused, selected and hidden-selection rows share one highlight colour. The
        /// title and group caption set here are later overwritten by PreencherTitulo.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbMensagens = new Obberel.UI.GroupBox();
            this.grdBoletos = new Obberel.UI.DataGrid();
            this.ViewBoletos = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.cmdOk = new Obberel.UI.Button();
            this.btCancelar = new Obberel.UI.Button();
            this.gbMensagens.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdBoletos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewBoletos)).BeginInit();
            this.SuspendLayout();
            // 
            // gbMensagens
            // 
            this.gbMensagens.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbMensagens.Controls.Add(this.grdBoletos);
            this.gbMensagens.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbMensagens.Location = new System.Drawing.Point(12, 12);
            this.gbMensagens.Name = "gbMensagens";
            this.gbMensagens.Size = new System.Drawing.Size(704, 317);
            this.gbMensagens.TabIndex = 4;
            this.gbMensagens.TabStop = false;
            this.gbMensagens.Text = "Boletos para Envio de Email ";
            // 
            // grdBoletos
            // 
            this.grdBoletos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdBoletos.DontSavePosition = false;
            this.grdBoletos.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.grdBoletos.Location = new System.Drawing.Point(3, 18);
            this.grdBoletos.MainView = this.ViewBoletos;
            this.grdBoletos.Name = "grdBoletos";
            this.grdBoletos.Size = new System.Drawing.Size(698, 296);
            this.grdBoletos.TabIndex = 2;
            this.grdBoletos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.ViewBoletos});
            // 
            // ViewBoletos
            // 
            this.ViewBoletos.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewBoletos.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.ViewBoletos.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewBoletos.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.ViewBoletos.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewBoletos.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.ViewBoletos.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewBoletos.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.ViewBoletos.GridControl = this.grdBoletos;
            this.ViewBoletos.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            this.ViewBoletos.Name = "ViewBoletos";
            this.ViewBoletos.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.ViewBoletos.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.ViewBoletos.OptionsSelection.MultiSelect = true;
            this.ViewBoletos.OptionsView.ColumnAutoWidth = false;
            this.ViewBoletos.OptionsView.ShowDetailButtons = false;
            this.ViewBoletos.OptionsView.ShowGroupPanel = false;
            // 
            // cmdOk
            // 
            this.cmdOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdOk.Location = new System.Drawing.Point(12, 335);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(75, 23);
            this.cmdOk.TabIndex = 3;
            this.cmdOk.Text = "Ok";
            this.cmdOk.ToolTip = "Clique aqui para continuar o processo de envio de e-mails!";
            this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
            // 
            // btCancelar
            // 
            this.btCancelar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btCancelar.Location = new System.Drawing.Point(93, 335);
            this.btCancelar.Name = "btCancelar";
            this.btCancelar.Size = new System.Drawing.Size(75, 23);
            this.btCancelar.TabIndex = 3;
            this.btCancelar.Text = "Cancelar";
            this.btCancelar.ToolTip = "Clique aqui para continuar o processo de envio de e-mails!";
            this.btCancelar.Click += new System.EventHandler(this.btCancelar_Click);
            // 
            // FormExibicaoBoleto
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(719, 370);
            this.Controls.Add(this.gbMensagens);
            this.Controls.Add(this.btCancelar);
            this.Controls.Add(this.cmdOk);
            this.Name = "FormExibicaoBoleto";
            this.Text = "Exibição Boletos";
            this.gbMensagens.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdBoletos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewBoletos)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
