/*
 * Displays a grid of commission and fee analysis rows that the caller passes in, and closes with
 * an OK result. The constructor first builds the designer controls and keeps the list. It then
 * fetches lookup data through Resolve: movement statuses, consolidators, branches and movement
 * types. Last, it defines the columns and binds the list. Code columns appear as combos that turn
 * stored codes into readable descriptions. Money columns get two-decimal footer sums, and rows are
 * grouped by operator, product and movement type, with sums and averages for each group.
 */
using MeldeVel.Dominio.ConciliacaoDeCartao.ConsolidadorCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.Enums;
using MeldeVel.Dominio.ConciliacaoDeCartao.MovimentosDeCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.StatusDeMovimentosDeCartao;
using MeldeVel.Dominio.Filiais;
using MeldeVel.UI.Pagamentos.Extensoes;
using Obberel.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;

namespace MeldeVel.UI.ConciliacaoDeCartao.AnaliseComissaoTarifas
{
    public class AnaliseComissaoTarifaResumoForm : Form
    {
        /// <summary>
        /// The grid is bound to this same list instance, with no copy made, so any edits made in
        /// the grid act on the caller's items.
        /// </summary>
        private readonly List<AnaliseComissaoTarifa> _analiseComissaoTarifas;
        private ITodasAsFiliais _todasAsFiliais;
        private ITodosStatusDoMovimentoDeCartao _todosStatusDoMovimentoDeCartao;
        private ITodosConsolidadorDeCartao _todosConsolidadorDeCartao;
        /// <summary>
        /// Movement types as enumerator entries; FormataGrid casts each ID to Int32 as the combo
        /// key and shows its Description.
        /// </summary>
        private List<Dominio.Comum.Enumeradores.BaseParaEnumerador<TipoDeMovimentoCartaoEnum>> _tipoDeMovimentos;

        /// <summary>
        /// Branches loaded once in CarregaDadosAuxiliares; the Filial combo maps each Codigo to its
        /// NomeDaEmpresa.
        /// </summary>
        private List<Filial> _filiais;

        private DataGrid grdAnaliseComissaoTarifa;
        private DevExpress.XtraGrid.Views.Grid.GridView viewAnaliseComissaoTarifa;
        private Button cmdOK;
        private IContainer components = null;

        /// <summary>
        /// The order is required. InitializeComponent must create the view before FormataGrid
        /// touches it. The lookups must be loaded before FormataGrid builds its combos. Binding
        /// happens in PreparaTela only after the columns exist.
        /// </summary>
        public AnaliseComissaoTarifaResumoForm(List<AnaliseComissaoTarifa> analiseComissaoTarifas)
        {
            InitializeComponent();
            _analiseComissaoTarifas = analiseComissaoTarifas;
            CarregaDadosAuxiliares();
            PreparaTela();
        }

        /// <summary>
        /// Must run before FormataGrid, which reads both repositories and both lists filled here;
        /// _todasAsFiliais is only used to fill _filiais.
        /// </summary>
        private void CarregaDadosAuxiliares()
        {
            _todosStatusDoMovimentoDeCartao = this.Resolve<ITodosStatusDoMovimentoDeCartao>();
            _todosConsolidadorDeCartao = this.Resolve<ITodosConsolidadorDeCartao>();
            _todasAsFiliais = this.Resolve<ITodasAsFiliais>();

            _tipoDeMovimentos = this.Resolve<Dominio.Comum.Enumeradores.ITodosOsEnumeradores>().ObterTodos<TipoDeMovimentoCartaoEnum>();

            _filiais = _todasAsFiliais.ObterTodas();
        }

        private void PreparaTela()
        {
            FormataGrid();
            PreencherGrid();
        }

        /// <summary>
        /// Clearing DataSource first means a fresh bind happens even if the same list was assigned
        /// before. BestFitColumns then sizes each column to its content, and because
        /// ColumnAutoWidth is off, the columns can grow wider than the view, which then scrolls
        /// sideways.
        /// </summary>
        private void PreencherGrid()
        {
            grdAnaliseComissaoTarifa.DataSource = null;
            grdAnaliseComissaoTarifa.DataSource = _analiseComissaoTarifas;
            viewAnaliseComissaoTarifa.BestFitColumns();
        }

        private void FormataGrid()
        {
            // Each pair's Key is the code stored on the row and its Value is the text the combo
            // shows.
            var statusDosMovimentos = _todosStatusDoMovimentoDeCartao.ObterTodosChavesEValores();
            var consolidadores = _todosConsolidadorDeCartao.ObterTodosChavesEValores();

            // Each IncluirCampo adds a column for the named property with the given caption, and
            // the calls that follow it, such as ComoCombo, ComoDecimal, ExibirRodape,
            // SomarNoRodape, ComoData or PermitirEdicao, configure that column. Example:
            // ValorDaParcela becomes a two-decimal column whose footer shows the sum formatted as
            // N2.
            viewAnaliseComissaoTarifa.DefinirColunasCom<AnaliseComissaoTarifa>()
               .IncluirCampo(o => o.TipoDeMovimento, "Tipo de Movimento", false)
                   .ComoCombo(_tipoDeMovimentos, c => (Int32)c.ID, c => c.Description)
               .IncluirCampo(o => o.Status, "Status", false)
                   .ComoCombo(statusDosMovimentos, k => k.Key, v => v.Value)
               .IncluirCampo(o => o.ConsolidadorCodigo, "Consolidador", false)
                   .ComoCombo(consolidadores, f => f.Key, f => f.Value)
               .IncluirCampo(o => o.FilialCodigo, "Filial", false)
                   .ComoCombo(_filiais, f => f.Codigo, f => f.NomeDaEmpresa)
               .IncluirCampo(o => o.DataDaVenda, "Data da Venda")
               .IncluirCampo(o => o.Operadora, "Operadora")
               .IncluirCampo(o => o.ContratoCodigo, "Contrato")
               .IncluirCampo(o => o.Produto, "Produto")
               .IncluirCampo(o => o.Bandeira, "Bandeira")
               .IncluirCampo(c => c.QuantidadeDeParcela, "Quantidade de Parcelas")
               .IncluirCampo(c => c.Parcela, "Parcela")
               .IncluirCampo(o => o.ValorDaParcela, "Valor da Parcela")
                   .ComoDecimal(2)
                       .ExibirRodape()
                       .SomarNoRodape("{0:N2}")
               .IncluirCampo(o => o.ValorParcelaLiquida, "Valor Líquido Parcela")
                   .ComoDecimal(2)
                       .ExibirRodape()
                       .SomarNoRodape("{0:N2}")
               .IncluirCampo(o => o.ValorDaParcelaSimulada, "Valor da Parcela Simulada")
                   .ComoDecimal(2)
                       .ExibirRodape()
                       .SomarNoRodape("{0:N2}")
               .IncluirCampo(o => o.TaxaAdquirente, "Valor Taxa Cobrada")
                   .ComoDecimal(2)
                       .ExibirRodape()
                       .SomarNoRodape("{0:N2}")
               .IncluirCampo(o => o.ValorTaxaContratada, "Valor Taxa Contratada")
                       .ExibirRodape()
                       .SomarNoRodape("{0:N2}")
                   .ComoDecimal(2)
               .IncluirCampo(o => o.DiferencaTaxaContratada, "Diferença em Valor Taxa Contratada")
                   .ComoDecimal(2)
                       .ExibirRodape()
                       .SomarNoRodape("{0:N2}")
               .IncluirCampo(o => o.PercentualTaxaAdministracao, "% Taxa Cobrada")
                   .ComoDecimal(2)
               .IncluirCampo(o => o.PercentualTaxaContratada, "% Taxa Contratada")
                   .ComoDecimal(2)
               .IncluirCampo(o => o.DiferencaPercentualTaxaContratada, "Diferença % Taxa Contratada")
                   .ComoDecimal(2)
               .IncluirCampo(o => o.NumeroDoPvFilial, "Numero do PV")
               .IncluirCampo(o => o.DataDaTransacao, "Data da Transação")
                   .PermitirEdicao()
               .IncluirCampo(o => o.NumeroDoComprovante, "Nº Doc/Nsu")
                   .PermitirEdicao()
               .IncluirCampo(o => o.NumeroDaAutorizacao, "Nº Autorização")
                   .PermitirEdicao()
               .IncluirCampo(o => o.NumeroDoCartao, "Nº do Cartão")
               .IncluirCampo(o => o.DataDoProcessamento, "Data de Processamento")
               .IncluirCampo(o => o.NumeroDoResumo, "Nº Resumo")
               .IncluirCampo(o => o.DataDoResumo, "Data do Resumo")
               .IncluirCampo(o => o.TipoDeTransacao, "Tipo de Transação")
               .IncluirCampo(o => o.DataDeVencimento, "Vencimento")
                   .ComoData()
               .IncluirCampo(o => o.Banco, "Nº Banco")
               .IncluirCampo(o => o.Agencia, "Nº Agencia")
               .IncluirCampo(o => o.ContaCorrente, "Nº Conta")
               .IncluirCampo(o => o.DataDebitoCredito, "Data do Crédito")
                   .ComoData()
               .IncluirCampo(o => o.NumeroOrdemDebitoCredito, "Nr.Ordem De Debito/Crédito")
               .IncluirCampo(o => o.TipoDeAjuste, "Tipo de Ajuste")
               .IncluirCampo(o => o.MotivoAjuste, "Motivo do Ajuste")
               .IncluirCampo(o => o.NumeroDoPvAjustado, "PV do Ajuste")
               .IncluirCampo(o => o.NumeroResumoAjustado, "Resumo do Ajuste")
               .IncluirCampo(o => o.ValorDoAjuste, "Valor do Ajuste")
                   .ComoDecimal(2)
                   .SomarNoRodape("{0:N2}")
               .IncluirCampo(o => o.ValorCancelado, "Valor Cancelado")
                   .ComoDecimal(2)
                   .SomarNoRodape("{0:N2}")
               .IncluirCampo(o => o.TipoDeCaptura, "Tipo de Captura")
               .IncluirCampo(o => o.StatusDoCredito, "Status do Crédito")
               .IncluirCampo(o => o.NumeroDoProcesso, "Nº do Processo")
               .IncluirCampo(o => o.NumeroDaCarta, "Nº da Carta")
               .IncluirCampo(o => o.DataDaCarta, "Data da Carta")
               .IncluirCampo(o => o.NumeroTid, "Nº TID")
                   .PermitirEdicao()
               .IncluirCampo(o => o.NumeroDoPedido, "Nº do Pedido")
                   .PermitirEdicao()
               .IncluirCampo(o => o.NumeroSerieTerminal, "Nr.Série Terminal")
                   .PermitirEdicao()
               .IncluirCampo(o => o.ObservacaoMovimento, "Obervação Do Movimento")
               .IncluirCampo(o => o.ValorComprovante, "Valor do Comprovante")
                   .ComoDecimal(2)
               .IncluirCampo(o => o.ValorDoAjuste, "Valor do ajuste")
                   .ComoDecimal(2)
               .IncluirCampo(o => o.ValorDaVenda, "Valor da Venda")
                   .ComoDecimal(2)
               .IncluirCampo(o => o.ValorLiquidoVenda, "Valor Líquido Venda")
                   .ComoDecimal(2)
               .IncluirCampo(o => o.Log, "Log")
               ;

            // Money columns are summed within each group, while percentage columns are averaged,
            // since adding rates across rows would not give a rate. For example, a group whose
            // rows show 2.00% and 3.00% gets 2.50%.
            viewAnaliseComissaoTarifa.AdicionarSomatoriaGrupo("ValorParcelaLiquida");
            viewAnaliseComissaoTarifa.AdicionarSomatoriaGrupo("ValorDaParcela");
            viewAnaliseComissaoTarifa.AdicionarSomatoriaGrupo("ValorDaParcelaSimulada");
            viewAnaliseComissaoTarifa.AdicionarSomatoriaGrupo("TaxaAdquirente");
            viewAnaliseComissaoTarifa.AdicionarSomatoriaGrupo("DiferencaTaxaContratada");
            viewAnaliseComissaoTarifa.AdicionarSomatoriaGrupo("ValorTaxaContratada");
            viewAnaliseComissaoTarifa.AdicionarMediaGrupo("PercentualTaxaAdministracao");
            viewAnaliseComissaoTarifa.AdicionarMediaGrupo("PercentualTaxaContratada");
            viewAnaliseComissaoTarifa.AdicionarMediaGrupo("DiferencaPercentualTaxaContratada");

            // Each name's position in this list becomes its GroupIndex, so Operadora is the outer
            // level (0), then Produto (1), then TipoDeMovimento (2). Each name must match a column
            // created in the chain above, because the Columns indexer looks columns up by field
            // name.
            var campoAgrupadores = new List<String>() { nameof(AnaliseComissaoTarifa.Operadora),nameof(AnaliseComissaoTarifa.Produto), nameof(AnaliseComissaoTarifa.TipoDeMovimento) };
            var indice = 0;
            foreach (var campoAgrupador in campoAgrupadores)
            {
                viewAnaliseComissaoTarifa.Columns[campoAgrupador].GroupIndex = indice;
                indice++;
            }

            // Keeps grouped columns shown in the rows as well; the grid's default hides a column
            // once it is used for grouping.
            viewAnaliseComissaoTarifa.OptionsView.ShowGroupedColumns = true;
        }

        /// <summary>
        /// Setting DialogResult to OK lets a ShowDialog caller see OK before Close runs; any
        /// exception goes to ShowMessageError instead of leaving the click handler.
        /// </summary>
        private void cmdOK_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult = System.Windows.Forms.DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
        }

        /// <summary>
        /// Frees the designer container when disposing from code, then lets the base form release
        /// its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The grid is anchored on all four sides so it resizes with the form, and
        /// the OK button stays at the bottom left. Focused, selected and unfocused-selection rows
        /// all share one highlight colour. The group panel is hidden, so its GroupPanelText does
        /// not show. The BeginInit/EndInit and SuspendLayout/ResumeLayout pairs group these
        /// settings so they are applied together.
        /// </summary>
        private void InitializeComponent()
        {
            this.grdAnaliseComissaoTarifa = new Obberel.UI.DataGrid();
            this.viewAnaliseComissaoTarifa = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.cmdOK = new Obberel.UI.Button();
            ((System.ComponentModel.ISupportInitialize)(this.grdAnaliseComissaoTarifa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewAnaliseComissaoTarifa)).BeginInit();
            this.SuspendLayout();
            // 
            // grdAnaliseComissaoTarifa
            // 
            this.grdAnaliseComissaoTarifa.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
                | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.grdAnaliseComissaoTarifa.DontSavePosition = false;
            this.grdAnaliseComissaoTarifa.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.grdAnaliseComissaoTarifa.Location = new System.Drawing.Point(12, 11);
            this.grdAnaliseComissaoTarifa.MainView = this.viewAnaliseComissaoTarifa;
            this.grdAnaliseComissaoTarifa.Name = "grdAnaliseComissaoTarifa";
            this.grdAnaliseComissaoTarifa.Size = new System.Drawing.Size(776, 366);
            this.grdAnaliseComissaoTarifa.TabIndex = 121;
            this.grdAnaliseComissaoTarifa.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewAnaliseComissaoTarifa});
            // 
            // viewAnaliseComissaoTarifa
            // 
            this.viewAnaliseComissaoTarifa.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            this.viewAnaliseComissaoTarifa.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.viewAnaliseComissaoTarifa.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            this.viewAnaliseComissaoTarifa.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.viewAnaliseComissaoTarifa.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            this.viewAnaliseComissaoTarifa.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.viewAnaliseComissaoTarifa.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            this.viewAnaliseComissaoTarifa.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.viewAnaliseComissaoTarifa.GridControl = this.grdAnaliseComissaoTarifa;
            this.viewAnaliseComissaoTarifa.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            this.viewAnaliseComissaoTarifa.Name = "viewAnaliseComissaoTarifa";
            this.viewAnaliseComissaoTarifa.OptionsDetail.EnableMasterViewMode = false;
            this.viewAnaliseComissaoTarifa.OptionsView.ColumnAutoWidth = false;
            this.viewAnaliseComissaoTarifa.OptionsView.ShowGroupPanel = false;
            // 
            // cmdOK
            // 
            this.cmdOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.cmdOK.Location = new System.Drawing.Point(12, 383);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(75, 21);
            this.cmdOK.TabIndex = 122;
            this.cmdOK.Text = "OK";
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // AnaliseComissaoTarifaResumoForm
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 415);
            this.Controls.Add(this.grdAnaliseComissaoTarifa);
            this.Controls.Add(this.cmdOK);
            this.Name = "AnaliseComissaoTarifaResumoForm";
            this.Text = "Resumo de Análise de Comissões";
            ((System.ComponentModel.ISupportInitialize)(this.grdAnaliseComissaoTarifa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewAnaliseComissaoTarifa)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
