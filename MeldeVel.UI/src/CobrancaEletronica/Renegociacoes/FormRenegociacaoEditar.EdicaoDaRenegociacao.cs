/*
 * Edits a renegotiation: it fills the partner, branch, payment-method and seller choices, lets the
 * user add and remove installments, generates proposals, and saves. The `_renegociacao` entity is
 * the shared state behind all of this. Most actions first copy the screen fields into it with
 * `_formularioRenegociacao.PreencherPropriedades`. They then change its installment and proposal
 * lists through `_servicoRenegociacao`, recompute values, rebind both grids, and write the entity
 * back to the screen with `PreencherTela`. Changing the partner or branch empties both lists,
 * while adding or removing installments empties only the proposals and picks the seller again.
 * Saving reads the lists back from the grids' data sources, so the grids must stay bound to the
 * entity's own lists.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using MeldeVel.Dominio.Comum.ListaDeSelecao;
using MeldeVel.Dominio.CobrancaBancaria.Renegociacoes;
using MeldeVel.Dominio.CobrancaBancaria.Renegociacoes.Filtros;
using MeldeVel.Dominio.FormasDePagamento;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.Dominio.Sbo.Documentos;
using MeldeVel.Dominio.Sbo.Vendedores;
using MeldeVel.Dominio.Filiais;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.UI.Comum.ListaDeSelecao.Extencoes;
using MeldeVel.UI.Sbo;
using Obberel.UI;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using MeldeVel.UI.Pagamentos.Extensoes;
using MeldeVel.UI.Comum.ListaDeSelecao;

namespace MeldeVel.UI.CobrancaEletronica.Renegociacoes
{
    public partial class FormRenegociacaoEditar : Obberel.UI.Form
    {

        /// <summary>
        /// The control-account columns stay only when the parameter asks for the origin document's
        /// control account. A null `_renegociacaoParametro` makes the check false, so the columns
        /// are removed.
        /// </summary>
        private void RemoverColunasContasContabeisSeNecessario()
        {
            if (_renegociacaoParametro?.UsarContaControleDocumentoOrigem == true)
                return;

            viewParcelas.Columns.Remove(viewParcelas.Columns["ContaControle"]);
            viewParcelas.Columns.Remove(viewParcelas.Columns["ContaControleNome"]);
        }

        /// <summary>
        /// Opens the source document of the focused installment through the platform's
        /// linked-button mechanism. A selected company whose database differs from the logged one
        /// throws, and the catch below shows that as an error. No row in focus, or a row that is
        /// not a `RenegociacaoParcela`, simply does nothing.
        /// </summary>
        private void ViewParcelaNegociadaDocumentoIdLinkedClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            try
            {
                if (_empresaLocalSelecionada.BancoDeDados != _empresaLocalLogada.BancoDeDados)
                    throw new Exception("A empresa do documento não é a empresa corrente!");

                if (!viewParcelas.IsValidRowHandle(viewParcelas.FocusedRowHandle))
                    return;

                if (!(viewParcelas.GetRow(viewParcelas.FocusedRowHandle) is RenegociacaoParcela parcelaRenegociada))
                    return;

                int docEntry = parcelaRenegociada.DocumentoId;
                int docType = parcelaRenegociada.TipoDocumento;
                var linkedEvent = new LinkedButtonEventArgs
                {
                    LinkedObjectType = (BoLinkedObject)Math.Abs(docType),
                    Values = new List<object> { docEntry }
                };
                Obberel.UI.Application.GetInstance().PeformLinkedButton(this, linkedEvent);
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        /// <summary>
        /// The payment-method list is built last, filtered by the partner code currently held in
        /// `_renegociacao`.
        /// </summary>
        private void PrepararListaSelecoes()
        {
            PrepararListaDeSelecaoParceiro();
            PrepararListaDeSelecaoFilial();
            PrepararSelecaoFormaDePagamentoProposta();
            PrepararListaDeSelecaoVendedores();
            PrepararSelecaoFormaDePagamento(_renegociacao.CodigoParceiro);
        }

        private void PrepararListaDeSelecaoVendedores()
        {
            // Both queries are deferred. `vendedoresPorParcelas` is evaluated twice, once by the
            // foreach and once by `Count()`, and each time it reads the current installments.
            var vededoresParcelas = _renegociacao.ParcelaRenegociadas.Select(c => c.CodigoVendedor);
            // Keeps active sellers that appear on at least one installment, plus the entry with
            // code -1 when that entry exists and is active.
            var vendedoresPorParcelas = _vendedoresLista.Where(c => c.Ativo).Where(c => c.Codigo == -1 || vededoresParcelas.Contains(c.Codigo))
                .Select(c => new KeyValuePair<int, string>(c.Codigo, c.Nome));

            cboVendedor.ValidValues.Clear();
            foreach (var loca in vendedoresPorParcelas)
                cboVendedor.ValidValues.Add(loca.Key, loca.Value);

            // Any seller code of zero or below becomes -1, so the combo lands on the -1 entry
            // rather than an unmatched value.
            var codigoVendedor = _renegociacao?.CodigoVendedor <= 0 ? -1 : _renegociacao?.CodigoVendedor;
            cboVendedor.Select(codigoVendedor);

            // The argument is true only when more than one entry was listed, and that count
            // includes the -1 entry. For example, -1 plus one installment seller gives 2, so the
            // argument is true.
            DesabilitarControleVendedor(vendedoresPorParcelas.Count() > 1);
        }

        private void PrepararSelecaoFormaDePagamentoProposta()
        {
            // The empty code labelled "Nenhum" goes first, so a renegotiation without a proposed
            // method selects it through the `?? ""` fallback.
            cboFormaDePagamentoProposta.ValidValues.Clear();
            cboFormaDePagamentoProposta.ValidValues.Add("", "Nenhum");
            foreach (var fp in _formasDePagamento)
                cboFormaDePagamentoProposta.ValidValues.Add(fp.Codigo, fp.Descricao);

            cboFormaDePagamentoProposta.Select(_renegociacao?.FormaDePagamentoProposta ?? "");
        }

        private void PrepararSelecaoFormaDePagamento(string codigoDoParceio)
        {
            // Grouping by `CodigoPagamento` and taking the keys gives the distinct payment codes
            // linked to this partner.
            var codigoFormaDePagamentoParceiro = _listaFormaPagamentoParceiros
                .Where(c => c.CodigoParceiro == codigoDoParceio).GroupBy(c => c.CodigoPagamento).Select(c => c.Key);


            cboFormaPgto.ValidValues.Clear();
            cboFormaPgto.ValidValues.Add("", "Nenhum");
            // The renegotiation's current method is always added even when it is not linked to the
            // partner, so its stored value stays selectable.
            foreach (var fp in _formasDePagamento.Where(c => codigoFormaDePagamentoParceiro.Contains(c.Codigo) || c.Codigo == _renegociacao.FormaDePagamento))
                cboFormaPgto.ValidValues.Add(fp.Codigo, fp.Descricao);

            cboFormaPgto.Select(_renegociacao?.FormaDePagamento ?? "");
        }

        private void PrepararListaDeSelecaoFilial()
        {
            // Both branch lookups share one source; one searches by code and the other by name.
            // Both write the same pair of fields and both clear installments and proposals,
            // because those were chosen for the previous branch.
            var todasFilias = this.Resolve<ITodasListaDeSelecao<Filial>>();
            var parametroCodigoFilial = new ListaDeSelecaoParametroFilial(nameof(Filial.Codigo));
            txtCodigoFilial.CriarListaDeSelecaoPara<Filial>(this, todasFilias, parametroCodigoFilial, null, (s, o) =>
            {
                try
                {
                    if (o.ObjetoSelecionado == null)
                        return;

                    txtCodigoFilial.EditValue = o.ObjetoSelecionado.Codigo;
                    txtNomeFilial.EditValue = o.ObjetoSelecionado.NomeDaEmpresa;
                    LimparDadoParcelaEPropostar();
                    AtualizarStatusFormulario();
                }
                catch (Exception ex)
                {
                    SetTextOnStatusBar(ex.Message, BoMessageTime.WaitSeconds, BoStatusBarMessageType.Error);
                }
            });

            var parametroNomeFilial = new ListaDeSelecaoParametroFilial(nameof(Filial.NomeDaFilial));
            txtNomeFilial.CriarListaDeSelecaoPara<Filial>(this, todasFilias, parametroNomeFilial, null, (s, o) =>
            {
                try
                {
                    if (o.ObjetoSelecionado == null)
                        return;

                    txtCodigoFilial.EditValue = o.ObjetoSelecionado.Codigo;
                    txtNomeFilial.EditValue = o.ObjetoSelecionado.NomeDaEmpresa;
                    LimparDadoParcelaEPropostar();
                    AtualizarStatusFormulario();
                }
                catch (Exception ex)
                {
                    SetTextOnStatusBar(ex.Message, BoMessageTime.WaitSeconds, BoStatusBarMessageType.Error);
                }
            });
        }

        /// <summary>
        /// The order matters. Screen edits are copied into the entity first so `PreencherTela` does
        /// not overwrite them. Then the lists are emptied, charges are recomputed on the empty set,
        /// the grids are rebound, and the screen shows the recalculated totals.
        /// </summary>
        private void LimparDadoParcelaEPropostar()
        {
            _formularioRenegociacao.PreencherPropriedades(_renegociacao);
            _renegociacao.ParcelaRenegociadas.Clear();
            _renegociacao.Propostas.Clear();
            _servicoRenegociacao.CalcularValoresEncargos(_renegociacao);
            PreencherGridParcelasEPropostas();
            _formularioRenegociacao.PreencherTela(_renegociacao);
        }

        private void PrepararListaDeSelecaoParceiro()
        {
            // Both partner lookups run `AntesDeSelecionarParceiro` before opening. After a pick,
            // they also rebuild the payment-method list for the chosen partner code.
            var todosParceiros = this.Resolve<ITodasListaDeSelecao<Parceiro>>();
            var parametroCodigoParceiro = new ListaDeSelecaoParametroParceiro(nameof(Parceiro.Codigo));
            var parametroRazaoSocialParceiro = new ListaDeSelecaoParametroParceiro(nameof(Parceiro.RazaoSocial));
            txtCodigoParceiroNegocio.CriarListaDeSelecaoPara<Parceiro>(this, todosParceiros,
                parametroCodigoParceiro,
                AntesDeSelecionarParceiro,
                (s, o) =>
                {
                    try
                    {
                        if (o.ObjetoSelecionado == null)
                            return;

                        txtCodigoParceiroNegocio.EditValue = o.ObjetoSelecionado.Codigo;
                        txtNomeParceiroNegocio.EditValue = o.ObjetoSelecionado.RazaoSocial;
                        LimparDadoParcelaEPropostar();
                        PrepararSelecaoFormaDePagamento(o.ObjetoSelecionado.Codigo);
                        AtualizarStatusFormulario();
                    }
                    catch (Exception ex)
                    {
                        SetTextOnStatusBar(ex.Message, BoMessageTime.WaitSeconds, BoStatusBarMessageType.Error);
                    }
                });

            txtNomeParceiroNegocio.CriarListaDeSelecaoPara<Parceiro>(this, todosParceiros,
                parametroRazaoSocialParceiro,
                AntesDeSelecionarParceiro,
                (s, o) =>
                {
                    try
                    {
                        if (o.ObjetoSelecionado == null)
                            return;

                        txtCodigoParceiroNegocio.EditValue = o.ObjetoSelecionado.Codigo;
                        txtNomeParceiroNegocio.EditValue = o.ObjetoSelecionado.RazaoSocial;
                        LimparDadoParcelaEPropostar();
                        PrepararSelecaoFormaDePagamento(o.ObjetoSelecionado.Codigo);
                        AtualizarStatusFormulario();
                    }
                    catch (Exception ex)
                    {
                        SetTextOnStatusBar(ex.Message, BoMessageTime.WaitSeconds, BoStatusBarMessageType.Error);
                    }
                });
        }

        /// <summary>
        /// Runs before a partner lookup opens. It points the query at the selected company's
        /// database and limits results to the customer partner type.
        /// </summary>
        private void AntesDeSelecionarParceiro(object arg1, ListaDeSelecaoEventArg<Parceiro> parceiroArg)
        {
            try
            {
                parceiroArg.BancoDeDados = _empresaLocalSelecionada.BancoDeDados;

                // The type code is taken from a temporary `Parceiro` set to Cliente, so the
                // mapping from type to code stays in the domain class.
                var parceiro = new Parceiro { TipoDeParceiro = TipoDeParceiro.Cliente };

                parceiroArg.CondicaoLista = new List<CondicaoListaDeSelecao>{
                    new CondicaoListaDeSelecao{
                        Operacao = CondicaoOperacaoEnum.Igual,
                        Propriedade = nameof(Parceiro.CodigoDoTipoDeParceiro),
                        ValorDaPropriedade = parceiro.CodigoDoTipoDeParceiro,
                    }
                };
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        private void cmdCancelar_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// In View or Find mode, OK only closes with an OK result. In other modes it saves, reports
        /// success, switches to View, and reloads the renegotiation by its code from the service.
        /// </summary>
        private void cmdOk_Click(object sender, EventArgs e)
        {
            try
            {
                if (_statusFormulario == BoFormMode.View || _statusFormulario == BoFormMode.Find)
                {
                    DialogResult = DialogResult.OK;
                    Close();

                    return;
                }

                Salvar();
                ShowSucessfullMessage("Operação realizada com sucesso.");
                AtualizarStatusFormulario(BoFormMode.View);

                // Reloading replaces the entity with the stored state, so later actions work on
                // what was persisted.
                _renegociacao = _servicoRenegociacao.ObterRenegociacaoPor(_renegociacao.Codigo, false);
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Screen fields are copied first, then the grid lists and recomputed values are applied,
        /// and only then is the entity persisted.
        /// </summary>
        private void Salvar()
        {
            _formularioRenegociacao.PreencherPropriedades(_renegociacao);
            PreencherPropriedades();
            _servicoRenegociacao.Salvar(_renegociacao);
        }

        private void PreencherPropriedades()
        {
            // The lists come from the grid data sources. The `as` casts yield null if a grid is
            // bound to anything other than a list of that type.
            _renegociacao.ParcelaRenegociadas = ObterTodasAsParcelas();
            _renegociacao.Propostas = ObterRenegociacaoPropostas();
            _servicoRenegociacao.CalcularValoresRenegociados(_renegociacao);
        }

        private List<RenegociacaoProposta> ObterRenegociacaoPropostas()
        {
            return gridPropostas.DataSource as List<RenegociacaoProposta>;
        }

        private List<RenegociacaoParcela> ObterTodasAsParcelas()
        {
            return gridParcelas.DataSource as List<RenegociacaoParcela>;
        }

        private void PreencherGridParcelasEPropostas()
        {
            // Clearing the data sources before reassigning makes each grid rebind even when the
            // same list instance is assigned again.
            gridParcelas.DataSource = null;
            gridPropostas.DataSource = null;

            gridParcelas.DataSource = _renegociacao.ParcelaRenegociadas;
            gridPropostas.DataSource = _renegociacao.Propostas;
        }

        private void cmdAdicionar_Click(object sender, EventArgs e)
        {
            try
            {
                // A null branch value becomes 0 before conversion. Only invoices and debit notes
                // are offered for the chosen branch and customer.
                var filtroRenegociacaoPorParceiro = new FiltroRenegociacaoParcela
                {
                    FilialId = (txtCodigoFilial?.EditValue ?? decimal.Zero).To<int>(),
                    CodigoCliente = txtCodigoParceiroNegocio?.EditValue?.ToString(),
                    TiposDocumento = new List<int>
                    {
                        Convert.ToInt32(ObjetoDeDocumentoEnum.Fatura),
                        Convert.ToInt32(ObjetoDeDocumentoEnum.NotaDebito),
                    },
                };

                var frmParcelas = new FormRenegociacaoParcelasLista(filtroRenegociacaoPorParceiro);
                // Selected installments are merged only when the dialog returns OK. The best fit
                // below runs either way.
                bool deuCerto = frmParcelas.ShowDialog(this) == DialogResult.OK;
                if (deuCerto)
                {
                    PreencherGridParcelas(frmParcelas.RenegociacaoParcelas);
                    AtualizarStatusFormulario();
                }

                viewParcelas.BestFitColumns();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        private void PreencherGridParcelas(List<RenegociacaoParcela> parcelasParaAdicionar)
        {
            // Screen values go into the entity first so the service deduplicates and recalculates
            // with the current percentages.
            _formularioRenegociacao.PreencherPropriedades(_renegociacao);

            var parcelasAdicionadas = ObterParcelasJaAdicionadas();

            // The service combines the newly picked installments with those already in the grid,
            // avoiding duplicates, and the result becomes the entity's list.
            _renegociacao.ParcelaRenegociadas = _servicoRenegociacao.ObterParcelasSemDuplicar(parcelasParaAdicionar, parcelasAdicionadas, _renegociacao);
            _servicoRenegociacao.CalcularValoresRenegociados(_renegociacao);

            #region Decide vendedor

            SetaVendedorDocumento(_renegociacao);

            #endregion

            _formularioRenegociacao.PreencherTela(_renegociacao);
            // Proposals were built for the previous installment set, so they are cleared before
            // the grids are rebound.
            _renegociacao.Propostas.Clear();
            PreencherGridParcelasEPropostas();
        }

        private void SetaVendedorDocumento(Renegociacao renegociacao)
        {
            // The seller is taken from the first installment, or -1 when there are none. The
            // seller choices are then rebuilt for the new installment set.
            renegociacao.CodigoVendedor = renegociacao.ParcelaRenegociadas.FirstOrDefault()?.CodigoVendedor ?? -1;
            PrepararListaDeSelecaoVendedores();
        }

        private void PreencherControles()
        {
            // Defaults are applied before `PreencherTela`, so a new renegotiation shows them on
            // screen.
            PreencherDadosPadrao();
            _formularioRenegociacao.PreencherTela(_renegociacao);

            PreencherGridParcelasEPropostas();

            txtCodigoFilial.EditValue = _filialSelecionada?.Codigo;
            // Falls back to the selected company's name when the branch has no name, or when no
            // branch is selected.
            txtNomeFilial.EditValue = string.IsNullOrEmpty(_filialSelecionada?.NomeDaEmpresa) ? _empresaLocalSelecionada.NomeDaEmpresa : _filialSelecionada?.NomeDaEmpresa;
        }

        private void PreencherDadosPadrao()
        {
            // Defaults apply only in Add mode. Editing an existing renegotiation keeps its stored
            // values.
            if (_statusFormulario != BoFormMode.Add)
                return;

            // Percentages are copied from the parameter only when one exists. Without it they keep
            // whatever the entity already holds.
            if (_renegociacaoParametro != null)
            {
                _renegociacao.PercentualMulta = _renegociacaoParametro.PercentualMulta;
                _renegociacao.PercentualJuros = _renegociacaoParametro.PercentualJuros;
                _renegociacao.PercentualTaxa = _renegociacaoParametro.PercentualTaxa;
                _renegociacao.PercentualDesconto = _renegociacaoParametro.PercentualDesconto;
            }
            _renegociacao.QuantidadeParcela = 1;
            _renegociacao.Data = _renegociacao.DataVencimentoProposta = DateTime.Now;
            _renegociacao.DiasIntervaloParcela = 30;

            // When no branch is set and exactly one branch exists, that branch is chosen
            // automatically. For example, a list of one gives its code as `FilialId`, and an empty
            // list leaves it unchanged.
            if (_renegociacao.FilialId == decimal.Zero && _listaDeFilial.Count == decimal.One)
            {
                var filialSelecionada = _listaDeFilial.FirstOrDefault();
                _renegociacao.FilialId = filialSelecionada?.Codigo.To<int>() ?? 0;
                txtNomeFilial.EditValue = filialSelecionada?.NomeDaEmpresa;
            }
        }

        private List<RenegociacaoParcela> ObterParcelasJaAdicionadas()
        {
            return ObterTodasAsParcelas();
        }

        /// <summary>
        /// Removes the selected installments and clears the proposals. Installments with a code
        /// above zero are also removed through the service, while new ones only leave the list.
        /// </summary>
        private void cmdRemover_Click(object sender, EventArgs e)
        {
            try
            {
                var parcelasSelecionas = ObterParcelasSelecionadas();
                // The grid is bound to `_renegociacao.ParcelaRenegociadas`, so the row objects
                // read from the view are the same instances this `Remove` finds.
                parcelasSelecionas.ForEach(parcela => _renegociacao.ParcelaRenegociadas.Remove(parcela));
                _renegociacao.Propostas.Clear();

                // Values are recalculated on the reduced list before the seller is chosen again
                // and the screen is refreshed.
                _servicoRenegociacao.CalcularValoresRenegociados(_renegociacao);
                _servicoRenegociacao.RemoverParcelasPor(parcelasSelecionas.Where(c => c.Codigo > decimal.Zero).ToList());

                #region Decide vendedor

                SetaVendedorDocumento(_renegociacao);

                #endregion

                _formularioRenegociacao.PreencherTela(_renegociacao);
                PreencherGridParcelasEPropostas();
                AtualizarStatusFormulario();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Rows that are not installments, such as group rows, are skipped. An empty result throws,
        /// so the remove handler shows the message and changes nothing.
        /// </summary>
        private List<RenegociacaoParcela> ObterParcelasSelecionadas()
        {
            var parcelasRemover = new List<RenegociacaoParcela>();
            var rowHandles = viewParcelas.GetSelectedRows();

            foreach (var rowHandle in rowHandles)
            {
                if (!(viewParcelas.GetRow(rowHandle) is RenegociacaoParcela parcelaRenegociada))
                    continue;

                parcelasRemover.Add(parcelaRenegociada);
            }

            if (!parcelasRemover.Any())
                throw new Exception("Nenhuma linha selecionada!");

            return parcelasRemover;
        }

        /// <summary>
        /// Screen values are copied first so the proposals use the current quantity, interval,
        /// dates and percentages. The grids are rebound afterward to show the new proposal list.
        /// </summary>
        private void cmdGerar_Click(object sender, EventArgs e)
        {
            try
            {
                _formularioRenegociacao.PreencherPropriedades(_renegociacao);
                _servicoRenegociacao.GerarPropostar(_renegociacao);
                PreencherGridParcelasEPropostas();
                AtualizarStatusFormulario();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

    }
}
