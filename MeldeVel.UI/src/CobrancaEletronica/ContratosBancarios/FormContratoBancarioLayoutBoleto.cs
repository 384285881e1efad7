/*
 * Edits one boleto layout of a bank contract together with the contract's list of data-source
 * queries, changing the passed ContratoBancario directly. The constructor resolves the services,
 * binds the name and description editors and the query grid, then picks the layout whose
 * NomeFormato equals the contract's LayoutDoBoleto, or builds a "_Copia" layout from the layout
 * service when none matches. Editar runs every enabled query against a test boleto and opens the
 * report designer, storing the returned stream on the layout. OK copies the editors into the
 * layout, checks that the name is unique and saves the contract; Apagar removes the layout and
 * saves at once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraGrid.Views.Grid;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.ServicoDeLayouts;
using MeldeVel.Dominio.RelatoriosDesingner;
using MeldeVel.Dominio.Templates;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.UI.Pagamentos.Extensoes;
using Obberel.UI.Helpers.Extentions;
using System.Data;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;
using DialogResult = System.Windows.Forms.DialogResult;

namespace MeldeVel.UI.CobrancaEletronica.ContratosBancarios
{
    public partial class FormContratoBancarioLayoutBoleto : Obberel.UI.Form
    {
        #region Variáveis

        /// <summary>
        /// The form changes this contract's LayoutsBoleto, Querys and LayoutDoBoleto in place, and
        /// Cancel does not undo those changes.
        /// </summary>
        private readonly ContratoBancario _contratoBancario;
        /// <summary>
        /// Layout shown in the editors; Duplicar replaces it with the copy, and OK, Editar and
        /// Apagar all act on whichever layout it holds at that moment.
        /// </summary>
        private ContratoBancarioLayoutBoleto _layoutSelecionado;
        private readonly IServicoCobrancaLayout _servicoCobrancaLayout;
        /// <summary>
        /// Binder between the layout's properties and the editors, created in FormataControls; it
        /// stays null until that call.
        /// </summary>
        private IFormulario<ContratoBancarioLayoutBoleto> _formularioContratoBancarioLayouBoleto;
        private readonly IImpressaoBoleto _impressaoBoleto;
        private readonly ITodasAsTemplateDeString _todasAsTemplateDeString;
        private readonly IServicoDeBoletoDeCobranca _servicoDeBoletoDeCobranca;
        private readonly ITodasAsExecucaoDeQuery _todasAsExecucaoDeQuery;
        private readonly IServicoDeContratoBancario _servicoDeContratoBancario;
        #endregion

        #region Construtor
        /// <summary>
        /// The order of calls matters: FormataControls must run before PreencherControles, which
        /// calls PreencherTela on the binder that FormataControls creates.
        /// </summary>
        public FormContratoBancarioLayoutBoleto(ContratoBancario contratoBancario, Obberel.UI.BoFormMode pMode)
        {
            _contratoBancario = contratoBancario;
            InitializeComponent();
            _servicoCobrancaLayout = this.Resolve<IServicoCobrancaLayout>();
            _impressaoBoleto = this.Resolve<IImpressaoBoleto>();
            _todasAsTemplateDeString = this.Resolve<ITodasAsTemplateDeString>();
            _servicoDeBoletoDeCobranca = this.Resolve<IServicoDeBoletoDeCobranca>();
            _todasAsExecucaoDeQuery = this.Resolve<ITodasAsExecucaoDeQuery>();
            _servicoDeContratoBancario = this.Resolve<IServicoDeContratoBancario>();
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.FormMode = pMode;

            FormataControls();
            PreencherControles();
            cmdOK.Click += CmdOK_Click;
            cmdCancel.Click += CmdCancel_Click;
            AtualizarModoDoFormulario();
        }

        /// <summary>
        /// Only the ADD and EDIT modes change the OK caption; the UPDATE caption is set in
        /// AtualizaFormularioParaModoUpdate.
        /// </summary>
        private void AtualizarModoDoFormulario()
        {
            switch (this.FormMode)
            {
                case Obberel.UI.BoFormMode.fm_ADD_MODE:
                    cmdOK.Text = "Inserir";
                    break;
                case Obberel.UI.BoFormMode.fm_EDIT_MODE:
                    cmdOK.Text = "Atualizar";
                    break;
                default:
                    break;
            }
        }


        #endregion

        #region preencherControles

        private void PreencherControles()
        {
            // Shows "Codigo - Descricao"; for example, code 12 with description "Cobrança" shows
            // "12 - Cobrança" in the read-only editor.
            contratoEd.EditValue = $"{_contratoBancario.Codigo} - {_contratoBancario.Descricao}";

            // Duplicar and Apagar are shown only when the contract already owns a layout named
            // after its current LayoutDoBoleto.
            this._layoutSelecionado = this._contratoBancario.LayoutsBoleto.FirstOrDefault(f => f.NomeFormato == this._contratoBancario.LayoutDoBoleto);
            cmdDuplicar.Visible = this._layoutSelecionado != null;
            cmdApagar.Visible = this._layoutSelecionado != null;
            if (this._layoutSelecionado == null)
            {
                // With no match, a new layout is built from the service's format for that name,
                // with name and description suffixed, so "Padrao" gives "Padrao_Copia". It is
                // added to the contract's list right away, before any save.
                var novoFormato = this._servicoCobrancaLayout.ObterLayoutDeBoleto(this._contratoBancario.LayoutDoBoleto);
                this._layoutSelecionado = new ContratoBancarioLayoutBoleto()
                {
                    NomeFormato = this._contratoBancario.LayoutDoBoleto + "_Copia",
                    Descricao = this._contratoBancario.LayoutDoBoleto + "_Copia",
                    ContratoCodigo = this._contratoBancario.Codigo,
                    FormatoStream = novoFormato
                };
                this._contratoBancario.LayoutsBoleto.Add(this._layoutSelecionado);
            }

            this._formularioContratoBancarioLayouBoleto.PreencherTela(this._layoutSelecionado);
            PreencherGridQuery();
        }

        /// <summary>
        /// Cancel goes through ConfirmAndClose only once an edit has moved the form into UPDATE
        /// mode; in any other mode it closes straight away.
        /// </summary>
        private void CmdCancel_Click(object sender, EventArgs e)
        {
            if (this.FormMode == Obberel.UI.BoFormMode.fm_UPDATE_MODE)
            {
                this.ConfirmAndClose();
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            }
            else
            {
                this.Close();
            }
        }

        /// <summary>
        /// If filling or saving throws, DialogResult is set back to None so the modal form stays
        /// open while the error is shown.
        /// </summary>
        private void CmdOK_Click(object sender, EventArgs e)
        {
            try
            {
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                PreencherClasse();
                Salvar();
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                this.DialogResult = System.Windows.Forms.DialogResult.None;
                this.ShowMessageError(ex);
            }
        }

        private void Salvar()
        {

            // Another layout with a different Codigo but the same NomeFormato blocks the save. For
            // example, with layouts {1, "A"} and {2, "A_Copia"}, renaming layout 1 to "A_Copia"
            // throws.
            if (this._contratoBancario.LayoutsBoleto.Any(x => x.Codigo != _layoutSelecionado.Codigo && x.NomeFormato == _layoutSelecionado.NomeFormato))
                throw new Exception($"Já existe uma layout de Boleto com esse nome [{_layoutSelecionado.NomeFormato}] para o contrato selecionado!");

            // Answering No keeps the contract's current default layout, but the contract is still
            // saved.
            if (this.MessageBox($"Deseja definir o layout [{_layoutSelecionado.NomeFormato}] selecionado como Layout padrão para o contrato [{this.contratoEd.Text}]?", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == DialogResult.Yes)
            {
                this._contratoBancario.LayoutDoBoleto = this._layoutSelecionado.NomeFormato;
            }
            this._servicoDeContratoBancario.Salvar(_contratoBancario);
        }
        /// <summary>
        /// Defines three grid columns from ContratoBancarioQuery and binds NomeFormato and
        /// Descricao to their editors.
        /// </summary>
        private void FormataControls()
        {
            this.viewQuery.DefinirColunasCom<ContratoBancarioQuery>()
                .IncluirCampo(p => p.NomeDataSource, "Nome da Fonte de Dados")
                .IncluirCampo(p => p.Habilitada, "Habilitada")
                .IncluirCampo(p => p.Query, "Query");

            viewQuery.CreateMenuExport();

            this._formularioContratoBancarioLayouBoleto = this.DefinirControlesPara<ContratoBancarioLayoutBoleto>()
                .Para(p => p.NomeFormato, this.nomeFormatoEd)
                .Para(p => p.Descricao, this.descricaoEd);
            // Any change in the bound editors raises AlterarFormularioParaModoAtualizacao.
            this._formularioContratoBancarioLayouBoleto.AdicionarControleDeAlteracao(AlterarFormularioParaModoAtualizacao);
        }

        private void AlterarFormularioParaModoAtualizacao(object sender, EventArgs e)
        {
            try
            {
                AtualizaFormularioParaModoUpdate();
            }
            catch (Exception ex)
            {
                this.ShowMessageError(ex);
            }
        }

        /// <summary>
        /// ADD mode is kept so the caption stays "Inserir". Any other mode switches to UPDATE with
        /// the caption "Atualizar", which also makes Cancel go through ConfirmAndClose.
        /// </summary>
        private void AtualizaFormularioParaModoUpdate()
        {
            if (this.FormMode == Obberel.UI.BoFormMode.fm_ADD_MODE)
                return;
            this.UpdateFormMode(cmdOK, Obberel.UI.BoFormMode.fm_UPDATE_MODE);
            this.cmdOK.Text = "Atualizar";
        }
        #endregion

        private void cmdEditar_Click(object sender, EventArgs e)
        {
            try
            {
                // Copies the editors into the layout first, so the designer works on the current
                // name.
                this.PreencherClasse();
                var listaDeDt = new Dictionary<string, object>();
                // The test boleto is tied to this contract and company, and its NossoNumero is
                // blanked before the queries use its fields.
                BoletoDeCobranca boletoTeste = _servicoDeBoletoDeCobranca.ObterBoletoParaTeste(_contratoBancario.EmpresaLocal);
                boletoTeste.ContratoId = _contratoBancario.Codigo;
                boletoTeste.EmpresaId = _contratoBancario.EmpresaId;
                boletoTeste.NossoNumero = "";
                // Each enabled query has its old-style field templates converted and filled with
                // the test boleto's values, then runs. A non-null result is stored under the data
                // source name with spaces, symbols and accents removed. Two names that reduce to
                // the same key make Add throw, so the error is shown and the designer is not
                // opened.
                _contratoBancario.Querys.Where(x => x.Habilitada).ToList().ForEach((q) =>
                {
                    var queryStr = _todasAsTemplateDeString.ObterConversaoDeTemplateDeCamposAntigos(q.Query);
                    var listaTemplate = _servicoDeBoletoDeCobranca.ObterCamposDoBoletoEValor(boletoTeste, _contratoBancario.EmpresaLocal);
                    queryStr = _todasAsTemplateDeString.ObterTemplateDaString(listaTemplate, queryStr);
                    var dt = _todasAsExecucaoDeQuery.ObterExecucaoDeQuery(queryStr);
                    if (dt != null)
                    {
                        listaDeDt.Add(q.NomeDataSource.NoSpaces().NoSimbols().NoAccents(), dt);
                    }
                });
                // Builds and calculates the collection document for the test boleto through the
                // contract's current account.
                var contaCorrente = _servicoDeBoletoDeCobranca.ObterContaCorrente(_contratoBancario, _contratoBancario.ModalidadeId, false, null);
                var listaDeBoleto = _servicoDeBoletoDeCobranca.ObterDocumentosDeCobranca(_contratoBancario, contaCorrente, new List<BoletoDeCobranca> { boletoTeste }, null, false,true, true);
                contaCorrente.CalcularBoleto(listaDeBoleto);
                var boleto = listaDeBoleto.FirstOrDefault();
                // When no document comes back, the designer is not opened and the layout is left
                // unchanged.
                if (boleto == null)
                    return;
                boleto.TabelasCustomizadas = listaDeDt;
                // The print service prepares the layout stream with the test boleto, the designer
                // edits it, and the result replaces FormatoStream only in memory until OK saves.
                var ms = _impressaoBoleto.EditarLayoutDoBoleto(boleto, this._layoutSelecionado.FormatoStream, this._layoutSelecionado.NomeFormato);
                var designer = this.Resolve<ITodosOsRelatorioDesigner>();
                ms = designer.EditarLayoutRelatorio(ms, this._layoutSelecionado.NomeFormato);
                this._layoutSelecionado.FormatoStream = ms;
            }
            catch (Exception ex)
            {
                this.ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Copies the editor values into the selected layout; this runs before saving, editing in
        /// the designer and duplicating.
        /// </summary>
        private void PreencherClasse()
        {
            this._formularioContratoBancarioLayouBoleto.PreencherPropriedades(this._layoutSelecionado);
        }
        private void cmdInserirQuery_Click(object sender, EventArgs e)
        {
            try
            {
                // The new query's Codigo is the highest existing Codigo plus one, so codes 1, 2 and 3
                // give Codigo 4. It is added only if the query dialog returns OK.
                var contratoQuery = new ContratoBancarioQuery()
                {
                    Codigo = _contratoBancario.Querys.Select(x => x.Codigo).DefaultIfEmpty(0).Max() + 1,
                    Habilitada = true
                };
                var frmQuery = new FormContratoBancarioQuery(_contratoBancario, contratoQuery, Obberel.UI.BoFormMode.fm_ADD_MODE);
                if (frmQuery.ShowDialog(this) != System.Windows.Forms.DialogResult.OK)
                    return;
                _contratoBancario.Querys.Add(contratoQuery);
                PreencherGridQuery();
            }
            catch (Exception ex)
            {
                this.ShowMessageError(ex);
            }
        }

        private void PreencherGridQuery()
        {
            // The grid is rebound every time because cmdApagarQuery replaces Querys with a new
            // list, which a previous binding would not show.
            this.viewQuery.GridControl.DataSource = this._contratoBancario.Querys;
            this.viewQuery.RefreshData();
            this.viewQuery.BestFitColumns();
        }
        private void cmdEditarQuery_Click(object sender, EventArgs e)
        {
            try
            {
                var linhaSelecionada = this.viewQuery.GetRow(viewQuery.FocusedRowHandle);
                var contratoQuery = linhaSelecionada as ContratoBancarioQuery;
                // With no focused row, for example in an empty grid, a new query with the next
                // Codigo is edited instead.
                if (contratoQuery == null)
                {
                    contratoQuery = new ContratoBancarioQuery();
                    contratoQuery.Codigo = _contratoBancario.Querys.Select(x => x.Codigo).DefaultIfEmpty(0).Max() + 1;
                    contratoQuery.Habilitada = true;
                }

                var frmQuery = new FormContratoBancarioQuery(_contratoBancario, contratoQuery, Obberel.UI.BoFormMode.fm_UPDATE_MODE);
                if (frmQuery.ShowDialog(this) != System.Windows.Forms.DialogResult.OK)
                    return;
                // A query already in the list is not added again; only a new one with an unused
                // Codigo is appended.
                if (_contratoBancario.Querys.All(x => x.Codigo != contratoQuery.Codigo))
                {
                    _contratoBancario.Querys.Add(contratoQuery);
                }
                PreencherGridQuery();
            }
            catch (Exception ex)
            {
                this.ShowMessageError(ex);
            }
        }

        private void cmdApagarQuery_Click(object sender, EventArgs e)
        {
            try
            {
                var row = this.viewQuery.GetRow(viewQuery.FocusedRowHandle);
                var linhaDeletar = row as ContratoBancarioQuery;
                if (linhaDeletar == null)
                    return;

                // Builds a new list without the focused query's Codigo, so every query sharing
                // that Codigo is removed.
                _contratoBancario.Querys = _contratoBancario.Querys.Where(x => x.Codigo != linhaDeletar.Codigo).ToList();
                PreencherGridQuery();
            }
            catch (Exception ex)
            {
                this.ShowMessageError(ex);
            }
        }

        private void cmdDuplicar_Click(object sender, EventArgs e)
        {
            try
            {
                // Copies the editors into the current layout first, so the duplicate carries any
                // unsaved edits.
                this.PreencherClasse();
                this._layoutSelecionado = this._layoutSelecionado.Copy2();
                // The duplicate gets Codigo equal to the highest layout Codigo plus one and becomes the
                // layout in edit. It is kept only in memory until OK saves the contract.
                this._layoutSelecionado.Codigo = this._contratoBancario.LayoutsBoleto.Select(x => x.Codigo).DefaultIfEmpty(0).Max() + 1;
                // The name gains "_Copia" each time, so "Padrao" becomes "Padrao_Copia", and a
                // second duplicate becomes "Padrao_Copia_Copia". The original stays in the list
                // unchanged.
                this._layoutSelecionado.NomeFormato = this._layoutSelecionado.NomeFormato + "_Copia";
                this._formularioContratoBancarioLayouBoleto.PreencherTela(this._layoutSelecionado);
                this._contratoBancario.LayoutsBoleto.Add(this._layoutSelecionado);
            }
            catch (Exception ex)
            {
                this.ShowMessageError(ex);
            }
        }

        private void cmdApagar_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.MessageBox("Deseja apagar o Layout de Boleto selecionado!\nAtenção: o Layout padrão do sistema será definido como layout do Boleto para o contrato!", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == DialogResult.No)
                    return;
                // The contract's default falls back to the first boleto format of its remittance
                // layout.
                var layout = this._servicoCobrancaLayout.ObterPor(this._contratoBancario.LayoutDeRemessa);
                var formato = layout.FormatosDeBoleto.FirstOrDefault();
                this._contratoBancario.LayoutDoBoleto = formato;
                this._contratoBancario.LayoutsBoleto = this._contratoBancario.LayoutsBoleto.Where(x => x.Codigo != _layoutSelecionado.Codigo).ToList();
                // Unlike the other actions, deleting saves the contract at once and closes the
                // form with OK.
                this._servicoDeContratoBancario.Salvar(_contratoBancario);
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                this.ShowMessageError(ex);
            }
        }
    }
}
