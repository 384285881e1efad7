/*
 * Displays a list of bank slips as a read-only history grid, with the close button as its only
 * action. The constructor resolves the contract service and three enum lists, builds the controls,
 * defines the columns with those lookups as combo sources, then binds the list as given. Contract,
 * status, charge type and document type are stored as ids and shown through the combos.
 */
using System.Collections.Generic;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.Comum.Enumeradores;
using Obberel.UI;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using Obberel.UI.Helpers.Extentions;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;

namespace MeldeVel.UI.CobrancaEletronica.BoletosBancarios
{
 public partial class FormHistoricoDeTitulos : Form
 {
  private readonly List<BoletoDeCobranca> _boletosDeCobranca;
  private readonly IServicoDeContratoBancario _servicoDeContratoBancario;
  /// <summary>
  /// These lookup lists are readonly and filled only in the constructor, before the columns that
  /// use them are defined.
  /// </summary>
  private readonly List<BaseParaEnumerador<StatusDeBoletoEnum>> _statusDeBoleto;
  private readonly List<BaseParaEnumerador<TipoCobrancaEnum>> _tiposDeCobranca;
  private readonly List<BaseParaEnumerador<TipoDeDocumentoDeBoletoEnum>> _tipoDeDocumentoDeBoleto;
  private Button cmdOk;
  private System.ComponentModel.IContainer components = null;
  private DataGrid grdHistoricoCobrancas;
  private DevExpress.XtraGrid.Views.Grid.GridView viewHistoricoCobrancas;

  public FormHistoricoDeTitulos(List<BoletoDeCobranca> boletosDeCobranca)
  {
   // Services and enum lists are resolved before InitializeComponent, so they already exist when
   // the grid is formatted.
   _servicoDeContratoBancario = this.Resolve<IServicoDeContratoBancario>();
   _boletosDeCobranca = boletosDeCobranca;
   // The enumerator service is resolved again for each of the three lists. The lists come back in
   // the same shape as on the slip display form.
   _statusDeBoleto = this.Resolve<ITodosOsEnumeradores>().ObterTodos<StatusDeBoletoEnum>();
   _tiposDeCobranca = this.Resolve<ITodosOsEnumeradores>().ObterTodos<TipoCobrancaEnum>();
   _tipoDeDocumentoDeBoleto = this.Resolve<ITodosOsEnumeradores>().ObterTodos<TipoDeDocumentoDeBoletoEnum>();
   InitializeComponent();
   FormatarControles();
   PreencherDadosDaGrid();
  }

  private void FormatarControles()
  {
   viewHistoricoCobrancas.DefinirColunasCom<BoletoDeCobranca>()
    .IncluirCampo(b => b.Codigo, "Boleto Nº")
    .IncluirCampo(b => b.NossoNumero, "Nosso Número")
    .IncluirCampo(b => b.ContratoId, "Contrato").ComoCombo(_servicoDeContratoBancario.ObterTodos(), c => c.Codigo, c => c.Descricao)
    .IncluirCampo(b => b.Status, "Status").ComoCombo(_statusDeBoleto, s => s.Value, s => s.Description)
    .IncluirCampo(b => b.TipoCobranca, "Tipo de Cobrança").ComoCombo(_tiposDeCobranca, t => t.Value, t => t.Description)
    .IncluirCampo(b => b.TipoDeDocumento, "Tipo de Documento").ComoCombo(_tipoDeDocumentoDeBoleto, t => t.Value, t => t.Description)
    .IncluirCampo(b => b.DocumentoId, "Documento")
    .IncluirCampo(b => b.ParceiroCodigo, "Código Parceiro")
    .IncluirCampo(b => b.ParceiroNome, "Nome Parceiro")
    .IncluirCampo(b => b.DataVencimento, "Vencimento").ComoData()
    .IncluirCampo(b => b.ValorDaParcela, "Valor da Parcela").ComoDecimal(2)
    .IncluirCampo(b => b.DataDoPagamento, "Data do Pagamento").ComoData();
   viewHistoricoCobrancas.CreateMenuExport();
  }

  private void PreencherDadosDaGrid()
  {
   // Auto-populating columns is off, so only the columns added during formatting are shown. The
   // list is bound as passed, not copied.
   grdHistoricoCobrancas.DataSource = _boletosDeCobranca;
   // Columns are fitted after binding so that their widths reflect the slips actually shown.
   viewHistoricoCobrancas.BestFitColumns();
  }

  private void cmdOk_Click(object sender, System.EventArgs e)
  {
   try
   {
    // No DialogResult is set, because this screen only displays history.
    Close();
   }
   catch (System.Exception ex)
   {
    ShowMessageError(ex);
   }
  }

  protected override void Dispose(bool disposing)
  {
   if (disposing && components != null)
   {
    components.Dispose();
   }
   base.Dispose(disposing);
  }

  /// <summary>
  /// Designer layout: the grid anchors on all sides above the Ok button and has master-detail
  /// expansion turned off. The form hides its icon.
  /// </summary>
  private void InitializeComponent()
  {
   grdHistoricoCobrancas = new DataGrid();
   viewHistoricoCobrancas = new DevExpress.XtraGrid.Views.Grid.GridView();
   cmdOk = new Button();
   ((System.ComponentModel.ISupportInitialize)grdHistoricoCobrancas).BeginInit();
   ((System.ComponentModel.ISupportInitialize)viewHistoricoCobrancas).BeginInit();
   SuspendLayout();
   // 
   // grdHistoricoCobrancas
   // 
   grdHistoricoCobrancas.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
   grdHistoricoCobrancas.DontSavePosition = false;
   grdHistoricoCobrancas.Font = new System.Drawing.Font("Tahoma", 7.25F);
   grdHistoricoCobrancas.Location = new System.Drawing.Point(0, 0);
   grdHistoricoCobrancas.MainView = viewHistoricoCobrancas;
   grdHistoricoCobrancas.Name = "grdHistoricoCobrancas";
   grdHistoricoCobrancas.Size = new System.Drawing.Size(670, 359);
   grdHistoricoCobrancas.TabIndex = 131;
   grdHistoricoCobrancas.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { viewHistoricoCobrancas });
   // 
   // viewHistoricoCobrancas
   // 
   viewHistoricoCobrancas.GridControl = grdHistoricoCobrancas;
   viewHistoricoCobrancas.Name = "viewHistoricoCobrancas";
   viewHistoricoCobrancas.OptionsBehavior.AutoPopulateColumns = false;
   viewHistoricoCobrancas.OptionsDetail.EnableMasterViewMode = false;
   viewHistoricoCobrancas.OptionsDetail.SmartDetailExpand = false;
   viewHistoricoCobrancas.OptionsView.ColumnAutoWidth = false;
   viewHistoricoCobrancas.OptionsView.ShowGroupPanel = false;
   // 
   // cmdOk
   // 
   cmdOk.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
   cmdOk.Location = new System.Drawing.Point(12, 365);
   cmdOk.Name = "cmdOk";
   cmdOk.Size = new System.Drawing.Size(75, 23);
   cmdOk.TabIndex = 132;
   cmdOk.Text = "Ok";
   cmdOk.Click += new System.EventHandler(cmdOk_Click);
   // 
   // FormHistoricoDeTitulos
   // 
   Appearance.Options.UseFont = true;
   AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
   AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
   ClientSize = new System.Drawing.Size(670, 394);
   Controls.Add(cmdOk);
   Controls.Add(grdHistoricoCobrancas);
   IconOptions.ShowIcon = false;
   Name = "FormHistoricoDeTitulos";
   Text = "Histórico de Títulos";
   ((System.ComponentModel.ISupportInitialize)grdHistoricoCobrancas).EndInit();
   ((System.ComponentModel.ISupportInitialize)viewHistoricoCobrancas).EndInit();
   ResumeLayout(false);
  }
 }
}
