/*
 * Handles the parcel grid and the business-partner pickers of the payment administration form.
 * Choosing a payment-method menu item builds a Boleto from the selected Parcela rows, resolves the
 * medium and its editor control from the Ninject kernel, and opens them in a new closable tab,
 * after which parcel selection is turned off. Grid events keep a running total of the selected
 * parcels and recalculate a parcel when one of its cells changes, using the shared exchange-rate
 * list. Setup helpers remove or lock grid columns according to the general and payment parameters,
 * fill the branch and payment-method combos, and wire the code/name partner pickers. Link arrows
 * open a document or a partner through the application's linked-object mechanism.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using MeldeVel.Dominio.AutorizacoesDeUsuario;
using MeldeVel.Dominio.Comum.ListaDeSelecao;
using MeldeVel.Dominio.ParametroGerais;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.Dominio.Pagamentos.Administracoes;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.Pagamentos.Administracoes.Transferencia;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasParaCliente;
using MeldeVel.Dominio.Pagamentos.Parametros;
using MeldeVel.Dominio.Pagamentos.Parcelas;
using MeldeVel.UI.Filiais;
using MeldeVel.UI.Pagamentos.Administracoes.MeiosDePagamento;
using MeldeVel.UI.Pagamentos.Extensoes;
using MeldeVel.UI.Sbo;
using Ninject;
using Obberel.UI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MeldeVel.UI.Comum.ListaDeSelecao.Extencoes;

namespace MeldeVel.UI.Pagamentos.Administracoes
{
    public partial class AdministracaoPagamentoForm : Obberel.UI.Form
    {
        private void vincularMeioPagamentoMenu_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Parameters are read before anything else because the branch-filter flag decides
                // below which project the medium receives.
                Parametro parametro = _todosOsParametros.Obter();
                var menuArg = sender as ToolStripMenuItem;

                // The menu item's Tag must hold an ItemDeTipoDePagamento; any other sender type is
                // turned into an error message by the catch at the end.
                if (menuArg == null)
                    throw new Exception("O menu que foi clicado não apresenta meio de pagamento válido");

                var itemClicado = (ItemDeTipoDePagamento)menuArg.Tag;

                // A permission check is made only for the boleto and transfer medium types; other
                // medium types go on without one.
                if (itemClicado.TipoDeMeioDePagamento == typeof(MeioDePagamentoBoleto))
                {
                    _permissao.TemPermisssao(Seguranca.PagamentoAdmPagamentoPrevisaoAddBarra, TipoDePermissaoEnum.Opcao);
                }

                if (itemClicado.TipoDeMeioDePagamento == typeof(MeioDePagamentoTransferencia))
                {
                    _permissao.TemPermisssao(Seguranca.PagamentoAdmPagamentoPrevisaoAddTrans, TipoDePermissaoEnum.Opcao);
                }

                var parcelasSelecionadas = ObtemParcelasSeleciondas();

                // An empty selection stops here, so the payment is never built with zero parcels.
                if (!parcelasSelecionadas.Any())
                    throw new Exception("Não há nenhuma parcela selecionada!");

                // A Boleto is the payment container for every medium type here; all selected
                // parcels go into it in one call, and the chosen medium is attached afterwards.
                var pagamento = new Boleto();
                pagamento.IncluirParcela(parcelasSelecionadas.ToArray());

                // The kernel resolves the concrete type stored on the menu item; if that object
                // does not implement IMeioDePagamento, the result is null and the guards below
                // skip the project assignments.
                var meioPagamento = this.CurrentKernel().Get(itemClicado.TipoDeMeioDePagamento) as IMeioDePagamento;

                if (!string.IsNullOrEmpty(projetoEdit.Text) && meioPagamento != null)
                {
                    meioPagamento.Projeto = projetoEdit.Text;
                }

                // When the branch-filter parameter is on, this runs after the typed project has
                // been applied, so the project of the first selected parcel wins; with the flag
                // off, the text from projetoEdit is kept.
                if(parametro != null && parametro.FiltrarContratoPorFilialNaGeracaoDaPrevisaoPagamento)
                if (meioPagamento != null) meioPagamento.Projeto = parcelasSelecionadas.FirstOrDefault()?.Projeto;
                pagamento.VinculeMeioDePagamento(meioPagamento);

                // The payment is shown only after its parcels and medium are in place, because the
                // panel reads both when it opens.
                ExibirPainelDePagamento(itemClicado, pagamento);
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Resolves the medium the same way as the menu handler, giving null when the resolved
        /// object is not an IMeioDePagamento.
        /// </summary>
        internal IMeioDePagamento ObterMeioDePagamentoPor(ItemDeTipoDePagamento itemMeioDePagamento)
        {
            var meioPagamento =
                this.CurrentKernel().Get(itemMeioDePagamento.TipoDeMeioDePagamento) as IMeioDePagamento;
            return meioPagamento;
        }

        private void ExibirPainelDePagamento(ItemDeTipoDePagamento itemDeTipoDePagamento, Boleto pagamento)
        {
            // The editor control comes from the kernel by the item's control type; a direct cast
            // is used, so a type that does not implement IControleDeMeioDePagamento throws here.
            var controleDeMeioDepagamento = (IControleDeMeioDePagamento)this.CurrentKernel()
                .Get(itemDeTipoDePagamento.TipoDeControle);

            // Each call adds a new closable tab, so opening the same medium twice gives two tabs;
            // the Tag keeps the control so the page can be linked back to it.
            var tabpage = paginasDeMeioDepagamento.TabPages.Add();
            tabpage.ShowCloseButton = DefaultBoolean.True;
            tabpage.Image = itemDeTipoDePagamento.Imagem;
            tabpage.Controls.Add(controleDeMeioDepagamento.UserControl);
            tabpage.Tag = controleDeMeioDepagamento;
            tabpage.PageVisible = true;

            // Payment, medium and form reference are set before IniciarComportamentoDaTela so that
            // the control's startup can use them.
            controleDeMeioDepagamento.Pagamento = pagamento;
            controleDeMeioDepagamento.MeioDePagamento = pagamento.MeioDePagamento;

            controleDeMeioDepagamento.AdministracaoPagamentoForm = this;
            controleDeMeioDepagamento.UserControl.Dock = DockStyle.Fill;
            controleDeMeioDepagamento.UserControl.BringToFront();
            controleDeMeioDepagamento.UserControl.Visible = true;
            controleDeMeioDepagamento.IniciarComportamentoDaTela();
            MostrarPainelMeioPagamentoParcelas();
            FormMode = BoFormMode.fm_EDIT_MODE;

            // A non-zero BoeKey marks a payment that already exists, so its data is loaded into
            // the screen; with zero, the user starts on the first field.
            if (pagamento.BoeKey != 0)
            {
                controleDeMeioDepagamento.PreencherTela();
            }
            else
            {
                controleDeMeioDepagamento.FocarNoPrimeiroControle();
            }

            // While a payment panel is open, parcel selection is disabled and the selection total
            // is hidden.
            PermitirSelecionarParcelasDePagamento(false);
            totalSelecionadoTxt.Visible = false;
        }

        /// <summary>
        /// Only records the flag; this method makes no change to the grid itself.
        /// </summary>
        private void PermitirSelecionarParcelasDePagamento(bool permitir)
        {
            _permitirSelecionarParcelas = permitir;
        }

        protected internal List<Parcela> ObtemParcelasSeleciondas()
        {
            // Invalid handles and group rows are filtered out so that only data rows are read; a
            // row object that is not a Parcela becomes a null entry in the list.
            var parcelas =
                gridViewDeParcelas.GetSelectedRows()
                    .Where(rowNumber => gridViewDeParcelas.IsValidRowHandle(rowNumber) && !gridViewDeParcelas.IsGroupRow(rowNumber))
                    .Select(rowNumber => gridViewDeParcelas.GetRow(rowNumber) as Parcela)
                    .ToList();

            return parcelas;
        }

        private void RemoverColunasTitularSeNecessario()
        {
            var parametroGeral = this.Resolve<IServicoDeParametrosGerais>().Obter();

            // A missing parameter record also removes the column; it stays only when the record
            // exists and has the flag set.
            if (parametroGeral != null && parametroGeral.HabilitarPropriedadeDados) return;

            gridViewDeParcelas.Columns.Remove(gridViewDeParcelas.Columns["DonoTitularNome"]);
        }

        private void RemoverColunaBeneficiarioPagamentoSeNecessario()
        {
            var parametroPagamento = this.Resolve<IServicoDeParametro>().Obter();

            // As with the holder column, a null payment parameter counts as not allowed, and the
            // column is removed.
            if (parametroPagamento != null && parametroPagamento.PermitirInformarPagamentoTerceiroDocumento) return;

            gridViewDeParcelas.Columns.Remove(gridViewDeParcelas.Columns["NomeBeneficiarioDePagamento"]);
        }

        private void RemoverColunasBancoPagamentoSeNecessario()
        {
            var parametroPagamento = this.Resolve<IServicoDeParametro>().Obter();

            if (parametroPagamento != null && parametroPagamento.PermitirInformarContaPagamentoDocumento)
                return;

            // The bank, branch and account columns go or stay together under the same parameter.
            gridViewDeParcelas.Columns.Remove(gridViewDeParcelas.Columns["BancoPagamento"]);
            gridViewDeParcelas.Columns.Remove(gridViewDeParcelas.Columns["AgenciaPagamento"]);
            gridViewDeParcelas.Columns.Remove(gridViewDeParcelas.Columns["ContaPagamento"]);
        }

        private void BloquearEdicaoDosJurosEMultaSeNecessario()
        {
            // With the flag off, every interest and penalty column stays editable as the designer
            // left it.
            if (!_parametroPagamento.NaoPermitirAlterarMultasJuros) return;

            gridViewDeParcelas.Columns["TipoDeJurosId"].OptionsColumn.AllowEdit = false;
            gridViewDeParcelas.Columns["PorcentagemJurosMora"].OptionsColumn.AllowEdit = false;
            gridViewDeParcelas.Columns["ValorDoJurosMora"].OptionsColumn.AllowEdit = false;
            gridViewDeParcelas.Columns["ValorTotalJurosMora"].OptionsColumn.AllowEdit = false;
            gridViewDeParcelas.Columns["PorcentagemMulta"].OptionsColumn.AllowEdit = false;
            gridViewDeParcelas.Columns["ValorMulta"].OptionsColumn.AllowEdit = false;
        }

        private void RemoverColunasCentroDeCustoSeNecessario(Dictionary<string, string> centrosDeCusto1, Dictionary<string, string> centrosDeCusto2, Dictionary<string, string> centrosDeCusto3, Dictionary<string, string> centrosDeCusto4, Dictionary<string, string> centrosDeCusto5)
        {
            // A dimension whose dictionary has zero or one entry loses its grid column; with two
            // or more entries the column stays. Each of the five dimensions is checked on its own.
            if (centrosDeCusto1.Count <= 1)
            {
                gridViewDeParcelas.Columns.Remove(gridViewDeParcelas.Columns["Dimensao1"]);
            }

            if (centrosDeCusto2.Count <= 1)
            {
                gridViewDeParcelas.Columns.Remove(gridViewDeParcelas.Columns["Dimensao2"]);
            }

            if (centrosDeCusto3.Count <= 1)
            {
                gridViewDeParcelas.Columns.Remove(gridViewDeParcelas.Columns["Dimensao3"]);
            }

            if (centrosDeCusto4.Count <= 1)
            {
                gridViewDeParcelas.Columns.Remove(gridViewDeParcelas.Columns["Dimensao4"]);
            }

            if (centrosDeCusto5.Count <= 1)
            {
                gridViewDeParcelas.Columns.Remove(gridViewDeParcelas.Columns["Dimensao5"]);
            }
        }

        /// <summary>
        /// True when every data row but one is selected and the given row is the unselected one,
        /// meaning that selecting it completes the set; e.g. 10 data rows, 9 selected, row 4 not
        /// selected gives 9 == 10 - 1 and true.
        /// </summary>
        private static bool VerificarSeForamSelecionasTodasAslinhas(GridView view, int totalSelecionado, int linhaId)
        {
            return totalSelecionado == view.DataRowCount - 1 && !view.IsRowSelected(linhaId);
        }

        /// <summary>
        /// Marking the DevExpress mouse event as handled stops the grid's default click processing;
        /// the direct cast throws if the arguments are not DXMouseEventArgs.
        /// </summary>
        private static void ParaEventoDeSelecao(MouseEventArgs e)
        {
            ((DevExpress.Utils.DXMouseEventArgs)e).Handled = true;
        }

        private void GridViewDeParcelas_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            var parcelas = ObtemParcelasSeleciondas();

            // With nothing selected, the total label is hidden instead of showing zero.
            if (parcelas.Count == 0)
            {
                totalSelecionadoTxt.Visible = false;
                return;
            }

            // The company currency is used, falling back to "R$" when it is null.
            var moedaTotal = _detalhesDaEmpresa.MoedaCorrente ?? "R$";

            // When this parameter equals 1 the symbol is left empty, so the label reads "Total :
            // ..." with no currency.
            if (_parametroPagamento.ConsiderarValorMoedaDocumento == 1)
                moedaTotal = string.Empty;

            totalSelecionadoTxt.Visible = true;

            // Sums TotalDoPagamento with two decimals in the current culture; e.g. parcels of 100,
            // 250.5 and 49.5 give "Total Selecionados: 3 Total R$: 400.00" in an invariant-style
            // culture.
            totalSelecionadoTxt.Text = $"Total Selecionados: {parcelas.Count} Total {moedaTotal}: {parcelas.Sum(x => x.TotalDoPagamento):N2}";
        }

        private void GridViewDeParcelas_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            try
            {
                var focusedRow = gridViewDeParcelas.GetFocusedRow() as Parcela;
                if (focusedRow == null) return;

                // When this mode is on and rates exist, the first exchange rate is overwritten
                // with the focused row's own rate, so the recalculation below uses that parcel's
                // rate.
                if (_parametroPagamento.NaoUtilizarFuncionalidadeBoletosSap && _taxasDeCambio.Any())
                {
                    var taxaDeCambio = _taxasDeCambio?.FirstOrDefault(); if(taxaDeCambio != null)taxaDeCambio.Taxa = focusedRow.TaxaMoedaCorrente;
                }

                // Recalculates the parcel according to which field was edited; the form then
                // enters edit mode so the change counts as unsaved.
                _servicoDeParcela.ObtemNovaParcelaPeloCampo(focusedRow, e.Column.FieldName, _taxasDeCambio, false);
                FormMode = BoFormMode.fm_EDIT_MODE;
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        private void AoClicarSetaDeDocumento(object sender, ButtonPressedEventArgs e)
        {
            // Walks from the arrow button to its grid and that grid's first view; if any step is
            // not of the expected type, gridViewBase is null and the resulting exception is shown
            // by the catch.
            var grid = (sender as ButtonEdit)?.Parent as GridControl;

            var gridViewBase = grid?.Views[0] as GridView;
            try
            {
                ExibirTelaDeDocumento(gridViewBase);
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        private void ExibirTelaDeDocumento(GridView gridViewBase)
        {
            // An invalid focused handle, such as none at all, ends the method without opening
            // anything.
            if (!gridViewBase.IsValidRowHandle(gridViewBase.FocusedRowHandle)) return;

            var parcela = gridViewBase.GetRow(gridViewBase.FocusedRowHandle) as Parcela;
            var documento = 0;
            var codigoDoTipoDeDocumento = 0;

            if (parcela != null)
            {
                // In the payment-parcel and DDA views the manual number identifies the document;
                // every other view uses the internal number.
                documento = gridViewBase.Equals(viewDeParcelasDoPagamento) || gridViewBase.Equals(viewParcelaDDA) ? parcela.NumeroManual : parcela.NumeroInterno;
                codigoDoTipoDeDocumento = parcela.CodigoDoTipoDeDocumento;
            }

            // For the client-transfer view the row is read again as a
            // TransferenciaParaClienteParcela, whose number and type replace any values taken
            // above.
            if (gridViewBase.Equals(viewTransferenciaClienteParcelas))
            {
                var transferenciaParcela = gridViewBase.GetRow(gridViewBase.FocusedRowHandle) as TransferenciaParaClienteParcela;

                if (transferenciaParcela != null)
                {
                    documento = transferenciaParcela.NumeroInterno;
                    codigoDoTipoDeDocumento = transferenciaParcela.CodigoDoTipoDeDocumento;
                }
            }

            // Both the document number and its type must be non-zero before the linked object can
            // be opened.
            if (documento == 0 || codigoDoTipoDeDocumento == 0) return;

            var documentoArg = documento;

            var linkedButtonEventArgs =
                new
                    LinkedButtonEventArgs
                {
                    LinkedObjectType = ConverterTipoDeObjetoSap(codigoDoTipoDeDocumento),
                    Values = new List<object> { documentoArg }
                };

            Obberel.UI.Application.GetInstance().PeformLinkedButton(this, linkedButtonEventArgs);
        }

        private BoLinkedObject ConverterTipoDeObjetoSap(int tipoDocumento)
        {
            // The value -2 is mapped to the journal-posting link type; every other code is cast
            // straight to BoLinkedObject, so it must already match an enum value.
            return (BoLinkedObject)
                (tipoDocumento == -2 ? (int)BoLinkedObject.lf_JournalPosting : tipoDocumento);
        }

        /// <summary>
        /// Both branch combos get the same list and are preset to the all-branches code.
        /// </summary>
        private void PreencherComboDeFilial()
        {
            filialCombo.PreencherComboDeFilial(_filiais);
            filialCombo.AtribuirElementoPorCodigo(_codigoParaTodasAsFiliais);
            cboFilialDda.PreencherComboDeFilial(_filiais);

            cboFilialDda.AtribuirElementoPorCodigo(_codigoParaTodasAsFiliais);
        }

        /// <summary>
        /// Fills the payment-method type combo from the stored list of media.
        /// </summary>
        private void PreencherMeioPagamentos()
        {
            tipoDePagamentoCombo.PreencherComboDeTiposDeMeioDePagamentos(_meiosPgto);
        }

        /// <summary>
        /// Three screens (main, forecast and DDA) pick suppliers, and the client-transfer screen
        /// picks clients.
        /// </summary>
        private void DefinaEscolhaParceiroDeNegocios()
        {
            PrepararListaDeSelecaoParceirosFornecedor(codigoParceiroDeNegocioPrevisaoEdit, nomeParceiroDeNegocioPrevisaoEdit);
            PrepararListaDeSelecaoParceirosFornecedor(codigoParceiroDeNegocioEdit, nomeDoParceiroDeNegocioEdit);
            PrepararListaDeSelecaoParceirosFornecedor(codigoParceiroDeNegocioDdaEdit, nomeParceiroDeNegocioDdaEdit);
            PrepararListaDeSelecaoParceirosCliente(codigoParceiroDeNegocioTransfClienteEdit, nomeDoParceiroDeNegocioTransfClienteEdit);
        }

        private void PrepararListaDeSelecaoParceirosCliente(EditTextButton paramCodigoParceiroDeNegocioEdit, EditTextButton paramNomeDoParceiroDeNegocioEdit)
        {
            var lista = this.Resolve<ITodasListaDeSelecao<Parceiro>>();

            // One list searches by code and the other by company name; both callbacks fill both
            // editors, so picking from either keeps code and name in sync.
            var paramsCodigo = new ListaDeSelecaoParametroParceiro("Codigo");
            var paramsNome = new ListaDeSelecaoParametroParceiro("RazaoSocial");

            // AntesDeSelecionarUmParceiroCliente is passed as the pre-selection hook, so it
            // filters the list to clients before it is shown.
            paramCodigoParceiroDeNegocioEdit.CriarListaDeSelecaoPara(
                this, lista, paramsCodigo, AntesDeSelecionarUmParceiroCliente,
                (arg, parceiro) =>
                {
                    paramCodigoParceiroDeNegocioEdit.EditValue = parceiro.ObjetoSelecionado.Codigo;
                    paramNomeDoParceiroDeNegocioEdit.EditValue = parceiro.ObjetoSelecionado.RazaoSocial;
                });

            paramNomeDoParceiroDeNegocioEdit.CriarListaDeSelecaoPara(
                this, lista, paramsNome, AntesDeSelecionarUmParceiroCliente,
                (arg, parceiro) =>
                {
                    paramCodigoParceiroDeNegocioEdit.EditValue = parceiro.ObjetoSelecionado.Codigo;
                    paramNomeDoParceiroDeNegocioEdit.EditValue = parceiro.ObjetoSelecionado.RazaoSocial;
                });
        }

        private void AntesDeSelecionarUmParceiroCliente(object arg1, ListaDeSelecaoEventArg<Parceiro> parceiroArg)
        {
            try
            {
                parceiroArg.CondicaoLista = new List<CondicaoListaDeSelecao>
                {
                    new CondicaoListaDeSelecao
                    {
                        // The expected value is taken from a temporary Parceiro set to Cliente, so
                        // the numeric type code comes from Parceiro rather than from a literal
                        // here.
                        Operacao = CondicaoOperacaoEnum.OperadorIgual,
                        Propriedade = "CodigoDoTipoDeParceiro",
                        ValorDaPropriedade = new Parceiro
                        {
                            TipoDeParceiro = TipoDeParceiro.Cliente
                        }.CodigoDoTipoDeParceiro
                    }
                };
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Mirrors the client version but uses AntesDeSelecionarUmParceiroFornecedor as the
        /// pre-selection hook.
        /// </summary>
        private void PrepararListaDeSelecaoParceirosFornecedor(EditTextButton paramCodigoParceiroDeNegocioEdit, EditTextButton paramNomeDoParceiroDeNegocioEdit)
        {
            var lista = this.Resolve<ITodasListaDeSelecao<Parceiro>>();

            var paramsCodigo = new ListaDeSelecaoParametroParceiro("Codigo");
            var paramsNome = new ListaDeSelecaoParametroParceiro("RazaoSocial");

            paramCodigoParceiroDeNegocioEdit.CriarListaDeSelecaoPara(
                this, lista, paramsCodigo, AntesDeSelecionarUmParceiroFornecedor,
                (arg, parceiro) =>
                {
                    paramCodigoParceiroDeNegocioEdit.EditValue = parceiro.ObjetoSelecionado.Codigo;
                    paramNomeDoParceiroDeNegocioEdit.EditValue = parceiro.ObjetoSelecionado.RazaoSocial;
                });

            paramNomeDoParceiroDeNegocioEdit.CriarListaDeSelecaoPara(
                this, lista, paramsNome, AntesDeSelecionarUmParceiroFornecedor,
                (arg, parceiro) =>
                {
                    paramCodigoParceiroDeNegocioEdit.EditValue = parceiro.ObjetoSelecionado.Codigo;
                    paramNomeDoParceiroDeNegocioEdit.EditValue = parceiro.ObjetoSelecionado.RazaoSocial;
                });
        }

        // ReSharper disable once InconsistentNaming
        private void parceiroDeNegocioLinked_Click(object sender, EventArgs e)
        {
            try
            {
                // The partner code is taken from the editor that belongs to the tab currently
                // open.
                var codigoParceiroDeNegocio = ObterCodigoPaceiroPagSelecionada(paginasDaAdministracao.SelectedTabPageIndex);

                // A null code or one that prints as an empty string ends the click without opening
                // anything.
                if (string.IsNullOrEmpty(codigoParceiroDeNegocio?.ToString()))
                    return;

                var linkedButtonEventArgs =
                    new LinkedButtonEventArgs
                    {
                        LinkedObjectType = BoLinkedObject.lf_BusinessPartner,
                        Values = new List<object> { codigoParceiroDeNegocio }
                    };

                Obberel.UI.Application.GetInstance().PeformLinkedButton(this, linkedButtonEventArgs);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                throw;
            }
        }

        private object ObterCodigoPaceiroPagSelecionada(int paginaId)
        {
            // Tabs 1 and 4 both read the forecast editor; any index outside 0 to 4 returns null,
            // which the click handler treats as no partner.
            switch (paginaId)
            {
                case 0: return codigoParceiroDeNegocioEdit.EditValue;
                case 1: return codigoParceiroDeNegocioPrevisaoEdit.EditValue;
                case 2: return codigoParceiroDeNegocioTransfClienteEdit.EditValue;
                case 3: return codigoParceiroDeNegocioDdaEdit.EditValue;
                case 4: return codigoParceiroDeNegocioPrevisaoEdit.EditValue;
            }

            return null;
        }
    }
}
