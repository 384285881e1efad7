/*
 * Lets the user edit a grid of several origin accounts, each with a contract code, contract name
 * and transfer amount, for a transfer between accounts. The grid is bound directly to the
 * transfer's MultiplasContas list, so every edit, pick or deletion changes that list in place.
 * Contract cells open selection lists: the before handler sets the filters and the after handler
 * writes the chosen contract into the focused row, or into a new row if none exists. Each change
 * switches the form to update mode unless it is in add mode. Ok and Cancel only set the dialog
 * result and close.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using MeldeVel.Dominio.Comum.ListaDeSelecao;
using MeldeVel.Dominio.Filiais;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasEntreConta;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Dominio.Pagamentos.Contratos.Filtros;
using MeldeVel.UI.Comum.ListaDeSelecao.Extencoes;
using MeldeVel.UI.Pagamentos.Extensoes;
using Obberel.UI;
using Obberel.UI.Helpers.Extentions;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;

namespace MeldeVel.UI.Pagamentos.Administracoes.MeiosDePagamento.TransferenciaEntreContas
{
    public partial class MultiplasContasDeOrigemForm : Obberel.UI.Form
    {
        /// <summary>
        /// Its MultiplasContas list becomes the grid's data source and is changed in place, so a
        /// Cancel does not undo edits already made.
        /// </summary>
        private TransferenciaEntreConta _transferenciaEntreConta;
        private readonly bool _exibirSomenteTituloFilialUsuario;
        /// <summary>
        /// One shared filter instance whose CodigoFilial is overwritten before each contract lookup
        /// when branch filtering is on.
        /// </summary>
        private readonly IFiltraContratoBancarioDePagamentoPorFilial _filtraContratoBancarioDePagamentoPorFilial;
        private List<FilialUsuario> _filiaisUsuario;

        public MultiplasContasDeOrigemForm(TransferenciaEntreConta transferenciaEntreConta, 
            bool exibilSomenteTituloFilialUsuario, 
            IFiltraContratoBancarioDePagamentoPorFilial filtraContratoBancarioDePagamentoPorFilial,
            List<FilialUsuario> filiaisUsuario)
        {
            _transferenciaEntreConta = transferenciaEntreConta;
            _exibirSomenteTituloFilialUsuario = exibilSomenteTituloFilialUsuario;
            _filiaisUsuario = filiaisUsuario;
            _filtraContratoBancarioDePagamentoPorFilial = filtraContratoBancarioDePagamentoPorFilial;
            // Column setup must run after the designer creates the view, and before binding, so
            // the columns and selection lists already exist when data arrives.
            InitializeComponent();
            FormatarControles();
            PreencherDadosDaGrid();
        }

        private void FormatarControles()
        {
            // Field names given here must match the keys used to find the columns in
            // PrepararListaDeSelecaoDeContrato and the property names read by reflection in the
            // cell-change handler.
            viewMultiplasContas
                .DefinirColunasCom<MultiplasContasOrigem>()
                .IncluirCampo(e => e.ContratoOrigemMultiplas, "Conta de Origem", false)
                .PermitirEdicao()
                .IncluirCampo(p => p.NomeContratoOrigemMultiplas, "Nome do Contrato", false)
                .NaoPermitirEdicao()
                .IncluirCampo(p => p.ValorTransferenciaMultiplas, "Valor da Transferência", false)
                .PermitirEdicao()
                .ComoDecimal(2);

            viewMultiplasContas.CellValueChanged += gridviewMultiplasContas_CellValueChanged;
            // Deleting a row counts as a change and moves the form to update mode.
            viewMultiplasContas.IncluirMenuDeExclusao((s, e) => AtualizarModoParaUpdate());
            PrepararListaDeSelecaoDeContrato();
        }

        private void PreencherDadosDaGrid()
        {
            dataGridMultiplasContas.DataSource = _transferenciaEntreConta.MultiplasContas;
            viewMultiplasContas.BestFitColumns();
        }

        private void PrepararListaDeSelecaoDeContrato()
        {
            var servicoLista = this.Resolve<ITodasListaDeSelecao<ContratoBancarioDePagamento>>();
            var parametroPesquisaPorCodigo = new ListaDeSelecaoParametroContratoDePagamento("Codigo");
            var parametroPesquisaPorDescricao = new ListaDeSelecaoParametroContratoDePagamento("Descricao");

            // Both the code column and the name column open the same contract list, searched by
            // code or by description, and share the same before and after handlers.
            var contratoOrigem = viewMultiplasContas.Columns["ContratoOrigemMultiplas"];
            contratoOrigem.CriarListaDeSelecaoPara<ContratoBancarioDePagamento>(viewMultiplasContas, this, servicoLista, parametroPesquisaPorCodigo, AntesDeSelecionarContrato, AposSelecionarUmContratoOrigem);

            var contratoOrigemDescricao = viewMultiplasContas.Columns["NomeContratoOrigemMultiplas"];
            contratoOrigemDescricao.CriarListaDeSelecaoPara<ContratoBancarioDePagamento>(viewMultiplasContas, this, servicoLista, parametroPesquisaPorDescricao, AntesDeSelecionarContrato, AposSelecionarUmContratoOrigem);
        }

        private void AntesDeSelecionarContrato(object arg1, ListaDeSelecaoEventArg<ContratoBancarioDePagamento> contratoEventArg)
        {
            try
            {
                // Only active contracts are offered, since Inativo must equal false.
                var condicoes = new List<CondicaoListaDeSelecao>
                {
                    new CondicaoListaDeSelecao
                    {
                        Operacao = CondicaoOperacaoEnum.Igual,
                        Propriedade = nameof(ContratoBancarioDePagamento.Inativo),
                        ValorDaPropriedade = false
                    }
                };

                // When on, the list is further limited to contracts of the user's branches: for
                // branches with codes 1 and 3, CodigoFilial becomes [1, 3].
                if (_exibirSomenteTituloFilialUsuario)
                {
                    _filtraContratoBancarioDePagamentoPorFilial
                        .CodigoFilial = _filiaisUsuario
                        .Select(x => x.FilialCodigo)
                        .ToList();

                    condicoes
                        .Add(new CondicaoListaDeSelecao
                        {
                            Filtros = new List<object>
                            {
                                _filtraContratoBancarioDePagamentoPorFilial
                            }
                        });
                }

                contratoEventArg.CondicaoLista = condicoes;
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        private void AposSelecionarUmContratoOrigem(object arg1, ListaDeSelecaoEventArg<ContratoBancarioDePagamento> contratoEventArg)
        {
            try
            {
                // Closing the list without a choice leaves the row unchanged.
                if (contratoEventArg.ObjetoSelecionado == null) return;

                var rowIndex = viewMultiplasContas.FocusedRowHandle;
                var linhaAtual = viewMultiplasContas.GetFocusedRow() as MultiplasContasOrigem;

                // With no bound object under focus, for example on the new-item row, a new entry
                // is appended; with 3 entries it lands at index 3, and focus is moved to handle 3.
                if (linhaAtual == null)
                {
                    linhaAtual = new MultiplasContasOrigem();
                    // Assumes the data source is a List of MultiplasContasOrigem; any other type
                    // throws and is shown as an error.
                    var lista = (List<MultiplasContasOrigem>)viewMultiplasContas.DataSource;
                    lista.Add(linhaAtual);
                    rowIndex = lista.Count - 1;
                }

              
                linhaAtual.ContratoOrigemMultiplas = contratoEventArg.ObjetoSelecionado.Codigo;
                linhaAtual.NomeContratoOrigemMultiplas = contratoEventArg.ObjetoSelecionado.DescricaoComContaEBanco;
                // The refresh makes the grid show values set directly on the object, and the focus
                // is then set again on that row.
                viewMultiplasContas.RefreshData();
                viewMultiplasContas.FocusedRowHandle = rowIndex;
                AtualizarModoParaUpdate();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        private void gridviewMultiplasContas_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            try
            {
               var linhaDaGrid = viewMultiplasContas.GetRow(e.RowHandle);

                // Edits to an existing entry are already written by the binding; only cells of a
                // row with no object behind it are handled below.
                if (linhaDaGrid is MultiplasContasOrigem)
                    return;

                var editor = (sender as GridView)?.ActiveEditor;

                // A new entry is appended first, then the edited column's value is copied from the
                // active editor into the property of the same name.
                var parcela = new MultiplasContasOrigem();
                var lista = (List<MultiplasContasOrigem>)viewMultiplasContas.DataSource;
                lista.Add(parcela);

                var propriedade = parcela.GetType().GetProperty(e.Column.FieldName);

                if (propriedade == null)
                    return;

                propriedade.DefinirValorDaGrid<object>(parcela, editor?.EditValue);
                viewMultiplasContas.RefreshData();
                AtualizarModoParaUpdate();
                // Focus moves to the appended entry, the last one in the list.
                viewMultiplasContas.FocusedRowHandle = lista.Count - 1;
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        private void AtualizarModoParaUpdate()
        {
            // A form in add mode stays in add mode; any other mode becomes update mode through the
            // Ok button.
            if (FormMode != BoFormMode.fm_ADD_MODE)
                UpdateFormMode(cmdOk, BoFormMode.fm_UPDATE_MODE);
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // The caller reads the Cancel result; the bound list keeps whatever was changed.
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                this.Close();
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
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }
    }
}
