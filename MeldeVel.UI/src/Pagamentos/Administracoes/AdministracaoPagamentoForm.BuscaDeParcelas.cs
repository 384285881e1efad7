/*
 * Turns the editors on the payment administration form into search filters for its three tabs
 * (installments, DDA and boleto forecasts), loads the installment grid, and switches the split
 * panel between browsing and forecast editing. The list button runs
 * AplicarFiltroDeBuscaDeParcelas, which builds a FiltroDaParcela in ObterFiltroParaParcela,
 * queries the installment service, fetches exchange rates for the currencies returned,
 * recalculates interest, fine and discount, then binds the result. Form fields such as
 * _numerosDocumentos, _numerosNotas, _filiaisUsuario, _exibirSomenteTituloFilialUsuario and
 * _codigoParaTodasAsFiliais are read by all the filter builders, so branch restriction follows the
 * same rules on each tab. DDA criteria are separate typed filter objects resolved from the
 * container and reused per type through AdicionaFiltroDeDda.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos.Filtros;
using MeldeVel.Dominio.Pagamentos.Administracoes.Filtros;
using MeldeVel.Dominio.Pagamentos.DDAs.Filtros;
using MeldeVel.Dominio.Pagamentos.Parcelas.Filtros;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.UI.Pagamentos.Extensoes;
using Obberel.DI;
using Obberel.DI.B1.Projects;
using Obberel.UI.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace MeldeVel.UI.Pagamentos.Administracoes
{
    public partial class AdministracaoPagamentoForm : Obberel.UI.Form
    {
        /// <summary>
        /// Restricts the partner pick list to suppliers. The value compared with
        /// CodigoDoTipoDeParceiro is taken from a Parceiro whose TipoDeParceiro is Fornecedor, so
        /// the code comes from the domain object and not from a literal here. Any condition list
        /// already on the argument is replaced, and errors are shown to the user instead of being
        /// thrown.
        /// </summary>
        private void AntesDeSelecionarUmParceiroFornecedor(object arg1, Dominio.Comum.ListaDeSelecao.ListaDeSelecaoEventArg<Dominio.Parceiros.Parceiro> parceiroArg)
        {
            try
            {
                parceiroArg.CondicaoLista = new List<Dominio.Comum.ListaDeSelecao.CondicaoListaDeSelecao>
                {
                    new Dominio.Comum.ListaDeSelecao.CondicaoListaDeSelecao
                    {
                        Operacao = Dominio.Comum.ListaDeSelecao.CondicaoOperacaoEnum.Igual,
                        Propriedade = "CodigoDoTipoDeParceiro",
                        ValorDaPropriedade = new Dominio.Parceiros.Parceiro
                        {
                            TipoDeParceiro = Dominio.Parceiros.TipoDeParceiro.Fornecedor
                        }.CodigoDoTipoDeParceiro
                    }
                };
            }
            catch (Exception e)
            {
                ShowMessageError(e);
            }
        }

        /// <summary>
        /// Both project editors, on the payment tab and on the forecast tab, share one project
        /// table query on the logged company's database. Each helper pairs a code editor with its
        /// name editor, with PrjCode as the key and PrjName as the shown name.
        /// </summary>
        private void DefinirEscolhaProjetos()
        {
            var projectCode = new ProjectCode(_empresaLogada.CompanyDb);
            var tableProjeto = new TableQuery(projectCode);

            new ChooseFromListHelper(this.projetoEdit, projetoNomeEdit, tableProjeto, ProjectCode.FieldsName.PrjCode,
                ProjectCode.FieldsName.PrjName, "Projetos");

            new ChooseFromListHelper(this.previsoesPagProjetoCodigoEdit, previsoesPagProjetoNomeEdit, tableProjeto,
                ProjectCode.FieldsName.PrjCode,
                ProjectCode.FieldsName.PrjName, "Projetos");
        }

        /// <summary>
        /// When the thrown exception has an empty message, its inner exception is shown instead,
        /// because the outer one would give the user nothing to read.
        /// </summary>
        private void cmdOk_Click(object sender, EventArgs e)
        {
            try
            {
                VinculaParcelaComMeiodePagamento();
            }
            catch (Exception ex)
            {
                if (string.IsNullOrEmpty(ex.Message))
                    ShowMessageError(ex.InnerException);
                else
                    ShowMessageError(ex);
            }
        }

        /// <summary>
        /// The wait cursor is restored in finally, so it resets even when the search throws. That
        /// exception reaches this handler and is shown in a message.
        /// </summary>
        private void buttonListar_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                AplicarFiltroDeBuscaDeParcelas();
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// There is no catch here, so query errors propagate to buttonListar_Click. The Begin/End
        /// update pairs and the loading panel stop the grid from repainting on every change.
        /// Releasing them in finally keeps the grid from staying frozen behind the loading panel
        /// when the query fails.
        /// </summary>
        private void AplicarFiltroDeBuscaDeParcelas()
        {
            try
            {
                this.gridViewDeParcelas.BeginUpdate();
                this.gridViewDeParcelas.BeginDataUpdate();
                this.gridViewDeParcelas.ShowLoadingPanel();
                var filtro = ObterFiltroParaParcela();
                var parcelas = _servicoDeParcela.ObterPor(filtro);
                // Takes the distinct currencies of the returned installments so that rates are
                // requested once per currency. For example, installments in BRL, USD and USD give
                // the list [BRL, USD].
                var listDeMoedas = parcelas.GroupBy(g => g.Moeda).Select(p => p.Key).ToList();
                // Rates are taken for the server's current date with the time removed, not for the
                // client clock. They are kept in the _taxasDeCambio field rather than in a local
                // variable.
                this._taxasDeCambio = _todasAsTaxaDeCambio.ObterPor(listDeMoedas, _dataDoServidor.DataAgora().Date);
                // Interest and fine, then discount, are recalculated with those rates before
                // binding, so the grid shows the updated amounts.
                _servicoDeParcela.UpdateParcelaJurosMulta(parcelas, _taxasDeCambio);
                _servicoDeParcela.UpdateParcelaDesconto(parcelas, _taxasDeCambio);
                this.gridDeParcelas.DataSource = parcelas;
                this.gridViewDeParcelas.BestFitColumns();
            }
            finally
            {
                this.gridViewDeParcelas.EndUpdate();
                this.gridViewDeParcelas.EndDataUpdate();
                this.gridViewDeParcelas.HideLoadingPanel();
                // Atualiza o grid
                this.gridViewDeParcelas.RefreshData();
            }
        }

        /// <summary>
        /// Each optional criterion is set only when its editor holds a value; otherwise it stays at
        /// the filter's default. Empty date editors hold DateTime.MinValue, which
        /// ObterNullIfDateMin turns into null, so that date bound is left open.
        /// </summary>
        private FiltroDaParcela ObterFiltroParaParcela()
        {
            var filtro = new FiltroDaParcela
            {
                DataLancamentoInicio = this.dataLancamentoInicialEdit.DateTime.ObterNullIfDateMin(),
                DataLancamentoTermino = this.dataLancamentoAteEdit.DateTime.ObterNullIfDateMin(),
                DataVencimentoInicio = this.dataVencimentoInicialEdit.DateTime.ObterNullIfDateMin(),
                DataVencimentoTermino = this.dataVencimentoAteEdit.DateTime.ObterNullIfDateMin()
            };

            if (!string.IsNullOrWhiteSpace(codigoParceiroDeNegocioEdit.Text))
            {
                filtro.ParceiroCodigo = codigoParceiroDeNegocioEdit.Text;
            }


            // A note number typed in the editor takes precedence over the list picked earlier. The
            // stored _numerosNotas list is used only when the typed value converts to 0.
            var docNotaConvert = numeroNotaEdit.EditValue.To<int>();
            if (docNotaConvert != 0)
            {
                filtro.NumerosDaNotaFiscal.Add(docNotaConvert);
            }
            else
            {
                if (_numerosNotas.Any())
                    filtro.NumerosDaNotaFiscal.AddRange(_numerosNotas.Select(x => x.NumeroDoDocumento));
            }

            // Document numbers follow the same rule. A value typed in the button editor overrides
            // _numerosDocumentos, the list that NumeroDocumentoEditOnButtonClick fills.
            var docConvert = _numeroDoDocumentoEditTextButton.EditValue.To<int>();
            if (docConvert != 0)
            {
                filtro.NumeroDoDocumento.Add(docConvert);
            }
            else
            {
                if (_numerosDocumentos.Any())
                    filtro.NumeroDoDocumento.AddRange(_numerosDocumentos.Select(x => x.NumeroDoDocumento));
            }

            // Branch filtering applies only to companies with multiple branches. Picking a
            // specific branch restricts the search to that branch. Picking the "all branches" code
            // leaves CodigoDaFilial unset, unless the user is limited to their own branches, in
            // which case the user's branch codes are listed. An empty combo yields 0.
            if (_detalhesDaEmpresa.MultiplasFiliaisAtivada)
            {
                var codigoFilial = this.filialCombo.ObterCodigo<int>(0);
                if (codigoFilial != this._codigoParaTodasAsFiliais)
                {
                    filtro.CodigoDaFilial = new List<int>
                    {
                        codigoFilial
                    };
                }
                else
                {
                    if (_exibirSomenteTituloFilialUsuario)
                    {
                        var codigosFilialUsuario = _filiaisUsuario.Select(x => x.FilialCodigo)
                            .ToList();
                        filtro.CodigoDaFilial = codigosFilialUsuario;
                    }
                }
            }

            if (!string.IsNullOrWhiteSpace(projetoEdit.Text))
            {
                filtro.Projeto = projetoEdit.Text;
            }

            var codFormPagamento = cbFormPagamento.ObterCodigo<string>(null);
            if (!string.IsNullOrEmpty(codFormPagamento))
            {
                filtro.FormaDePagamento = codFormPagamento;
            }

            if (!string.IsNullOrEmpty(txtNumRefFornecedor.Text))
            {
                filtro.NumRefFornecedor = txtNumRefFornecedor.Text;
            }

            // When the payment parameter excludes documents blocked for payment, the search asks
            // only for unblocked ones. A null parameter counts as false, so BloqueioDePagamento
            // stays unset.
            if (this._parametroPagamento?.NaoListaDocumentoComBloqueioPagmento ?? false)
            {
                filtro.BloqueioDePagamento = false;
            }

            // The group applies only when its code is positive, so the 0 default from an empty
            // combo means no group filter.
            var codigoGroup = this.cboGrupoParceiro.ObterCodigo<int>(0);
            if ((decimal)codigoGroup > decimal.Zero)
            {
                filtro.CodigoGrupo = codigoGroup;
            }

            return filtro;
        }

        /// <summary>
        /// Opens the multi-select dialog seeded with the current document list. The list is
        /// replaced only on OK; cancelling keeps the previous selection.
        /// </summary>
        private void NumeroDocumentoEditOnButtonClick(object sender, ButtonPressedEventArgs e)
        {
            try
            {
                var form = new FormSelecaoDocumento(this._numerosDocumentos, "Seleção de Documentos");
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    _numerosDocumentos = form.NumerosDeDocumento;
                }
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
        }

        /// <summary>
        /// Replaces the designer's document-number editor with the button editor in the same spot
        /// by copying its location, size, text and anchor. The default buttons are cleared so that
        /// only the glyph button tagged "ChooseButton" remains. The old editor is removed from the
        /// page before the new one is added.
        /// </summary>
        private void AlterarCampoNumeroDocumentoParaTextBoxButton()
        {
            paginaDocumentos.Controls.Remove(this.numeroDoDocumentoEdit);

            this._numeroDoDocumentoEditTextButton.Location = this.numeroDoDocumentoEdit.Location;
            this._numeroDoDocumentoEditTextButton.Size = this.numeroDoDocumentoEdit.Size;
            this._numeroDoDocumentoEditTextButton.Text = this.numeroDoDocumentoEdit.Text;
            this._numeroDoDocumentoEditTextButton.Anchor = this.numeroDoDocumentoEdit.Anchor;
            this._numeroDoDocumentoEditTextButton.Properties.Buttons.Clear();
            _numeroDoDocumentoEditTextButton.Properties.Buttons.Add(new EditorButton
            {
                Kind = ButtonPredefines.Glyph,
                Image = Properties.Resources.ChooseFromLstBtn,
                Tag = "ChooseButton"
            });

            paginaDocumentos.Controls.Add(this._numeroDoDocumentoEditTextButton);
        }

        /// <summary>
        /// The due-date filter is always added, even when both dates are null. Every other DDA
        /// criterion is added only when its editor has a value. The branch rules match those for
        /// installments.
        /// </summary>
        private IFiltroDda[] ConstruaAListaDeDda()
        {
            var filtros = new List<IFiltroDda>();
            var filtroDdaPorVencimento = AdicionaFiltroDeDda<IFiltroDdaPorVencimento>(filtros);
            filtroDdaPorVencimento.DataDeInicio = this.dataVencimentoDdaInicialEdit.DateTime.ObterNullIfDateMin();
            filtroDdaPorVencimento.DataDeTermino = this.dataVencimentoDdaFinalEdit.DateTime.ObterNullIfDateMin();

            if (_detalhesDaEmpresa.MultiplasFiliaisAtivada)
            {
                var codigoDaFilial = this.cboFilialDda.ObterCodigo<int>(0);
                if (codigoDaFilial != this._codigoParaTodasAsFiliais)
                {
                    var filtroPorFilial = AdicionaFiltroDeDda<IFiltroDdaPorFilial>(filtros);
                    filtroPorFilial.CodigosDeFilial = new List<int>
                    {
                        codigoDaFilial
                    };
                }
                else
                {
                    if (_exibirSomenteTituloFilialUsuario)
                    {
                        var filtroPorFilialDaEmpresa = AdicionaFiltroDeDda<IFiltroDdaPorFilial>(filtros);
                        filtroPorFilialDaEmpresa.CodigosDeFilial = _filiaisUsuario.Select(x => x.FilialCodigo)
                            .ToList();
                    }
                }
            }

            if (!string.IsNullOrWhiteSpace(codigoParceiroDeNegocioDdaEdit.Text))
            {
                var filtroPorFornecedor = AdicionaFiltroDeDda<IFiltroDdaPorFornecedor>(filtros);
                filtroPorFornecedor.CardCode = codigoParceiroDeNegocioDdaEdit.Text;
            }

            var contrato = ObterContratoSelecionadoDda();
            // A contract filter is added only when the selected contract code is positive.
            if ((decimal)contrato.Codigo > decimal.Zero)
            {
                var filtroPorFornecedor = AdicionaFiltroDeDda<IFiltroDdaPorContrato>(filtros);
                filtroPorFornecedor.CodigoDoContrato = contrato.Codigo;
            }

            // The status combo yields a string id. Empty or null means no status filter; otherwise
            // the id is converted to an int for StatusDda.
            var idStatus = this.comboBoxSimpleStatusDDA.ObterCodigo<string>(null);
            if (!string.IsNullOrEmpty(idStatus))
            {
                var filtroPorPror = AdicionaFiltroDeDda<IFiltroDdaPorStatus>(filtros);
                filtroPorPror.StatusDda = idStatus.To<int>();
            }

            return filtros.ToArray();
        }

        /// <summary>
        /// Branch restriction here depends only on the user being limited to their own branches in
        /// a multi-branch company, because this tab has no branch combo.
        /// </summary>
        private FiltroBoletoPagamento ConstruaAListaDeBoletos()
        {
            var filtroBoletoPagamento = new FiltroBoletoPagamento();
            var filtros = new List<IFiltroPagamento>();

            if (_exibirSomenteTituloFilialUsuario && _detalhesDaEmpresa.MultiplasFiliaisAtivada)
            {
                filtroBoletoPagamento.FilialIds = _filiaisUsuario.Select(x => x.FilialCodigo).ToList();
            }

            filtroBoletoPagamento.VencimentoInicio = this.dataDaPrevisaDeEdit.DateTime.ObterNullIfDateMin();
            filtroBoletoPagamento.VencimentoTermino = this.dataPrevisaoAteEdit.DateTime.ObterNullIfDateMin();

            if (!string.IsNullOrWhiteSpace(this.codigoParceiroDeNegocioPrevisaoEdit.Text))
            {
                filtroBoletoPagamento.ParceiroCodigo = this.codigoParceiroDeNegocioPrevisaoEdit.Text;
            }

            var contrato = ObterContratoSelecionadoPrevisao();
            if ((decimal)contrato.Codigo > decimal.Zero)
            {
                filtroBoletoPagamento.ContratoCodigo = contrato.Codigo;
            }

            // Payment type, bank payment method and partner group are applied only when their
            // combo codes are positive. The 0 default from an empty combo leaves the property
            // unset.
            var codigoTipoPag = this.tipoDePagamentoCombo.ObterCodigo<int>(0);
            if (codigoTipoPag > 0)
            {
                filtroBoletoPagamento.TipoPagamento = codigoTipoPag;
            }

            var codigoFormaDePag = this.cboFormaDePag.ObterCodigo<int>(0);
            if ((decimal)codigoFormaDePag > decimal.Zero)
            {
                filtroBoletoPagamento.FormaPagamentoBanco = codigoFormaDePag;
            }

            var codigoGroup = this.cboGrupoParceiroPrevisao.ObterCodigo<int>(0);
            if ((decimal)codigoGroup > decimal.Zero)
            {
                filtroBoletoPagamento.GrupoParceiro = codigoGroup;
            }

            var codBarras = this.codigoDeBarrasEdit.Text;
            if (!string.IsNullOrEmpty(codBarras))
            {
                filtroBoletoPagamento.CodigoBarras = codBarras;
            }

            var codProjeto = this.previsoesPagProjetoCodigoEdit.Text;
            if (!string.IsNullOrEmpty(codProjeto))
            {
                filtroBoletoPagamento.Projeto = codProjeto;
            }

            // Checked situation and status items are passed as int lists. When nothing is checked,
            // the property is left unset instead of being assigned an empty list.
            var todasSelecionadas = checkedComboBoxEditSituacaoBoleto.Properties.GetItems().GetCheckedValues().Cast<int>().ToList();
            if (todasSelecionadas.Any())
            {
                filtroBoletoPagamento.SituacaoIds = todasSelecionadas;
            }

            var todasSelecionadasStatusBoleto = checkedComboBoxEditBoletoStatus.Properties.GetItems().GetCheckedValues().Cast<int>().ToList();
            if (todasSelecionadasStatusBoleto.Any())
            {
                filtroBoletoPagamento.StatusIds = todasSelecionadasStatusBoleto;
            }

            return filtroBoletoPagamento;
        }

        /// <summary>
        /// Returns the filter of type T already in the list, or resolves a new one from the
        /// container and appends it. Calling twice with the same T gives back the same instance, so
        /// the list holds at most one filter per requested type.
        /// </summary>
        private T AdicionaFiltroDeDda<T>(ICollection<IFiltroDda> filtros) where T : IFiltroDda
        {
            var filtro = filtros.FirstOrDefault(c => c is T);
            if (filtro != null)
                return (T)filtro;

            var novoFiltro = this.Resolve<T>();
            filtros.Add(novoFiltro);
            return novoFiltro;
        }

        /// <summary>
        /// Opens the lower panel and switches the buttons into forecast editing: save and cancel
        /// are shown, while create and remove are hidden.
        /// </summary>
        private void MostrarPainelMeioPagamentoParcelas()
        {
            divisorEntreParcelaEPagamento.PanelVisibility = SplitPanelVisibility.Both;
            divisorEntreParcelaEPagamento.SetPanelCollapsed(false);
            previsaoDePagamentoButton.Visible = false;
            removerPrevisaoButton.Visible = false;
            salvarPrevisaoButton.Visible = true;
            cancelarPrevisaoButton.Visible = true;
        }

        /// <summary>
        /// Collapses the split to the installment panel and restores the create button while hiding
        /// save, cancel and remove. It also re-enables installment selection and shows the selected
        /// total again.
        /// </summary>
        internal void OcultarPainelMeioPagamentoParcelas()
        {
            divisorEntreParcelaEPagamento.PanelVisibility = SplitPanelVisibility.Panel1;
            divisorEntreParcelaEPagamento.SetPanelCollapsed(true);
            previsaoDePagamentoButton.Visible = true;
            removerPrevisaoButton.Visible = false;
            salvarPrevisaoButton.Visible = false;
            cancelarPrevisaoButton.Visible = false;
            PermitirSelecionarParcelasDePagamento(true);
            totalSelecionadoTxt.Visible = true;
        }

        /// <summary>
        /// The partner link is visible only while the partner code editor holds non-blank text.
        /// </summary>
        private void codigoParceiroDeNegocioEdit_EditValueChanged(object sender, EventArgs e)
        {
            parceiroDeNegocioLinked.Visible = !string.IsNullOrWhiteSpace(codigoParceiroDeNegocioEdit.Text);
        }
    }
}
