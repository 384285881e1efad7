/*
 * Fills the filter controls of a receivables settlement form and sets up its grid of open
 * installments. The salesperson, document model, branch, state, municipality and payment method
 * combos are each cleared and then refilled, so calling a fill method again does not duplicate
 * entries. The project and business partner text boxes come in code/name pairs that share one
 * search list each. A shared before-handler requires the selected company's database, and a shared
 * after-handler writes both code and name into the pair. Choosing a state refills the municipality
 * combo, and the installment grid's events validate edits, update a selection total label and
 * switch the form into update mode.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.Comum.ListaDeSelecao;
using MeldeVel.Dominio.CobrancaBancaria.BaixarContasARebers;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.ParametrosCobranca;
using MeldeVel.Dominio.DetalhesDaEmpresas;
using MeldeVel.Dominio.FormasDePagamento;
using MeldeVel.Dominio.Filiais;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.Dominio.Sbo.Documentos;
using MeldeVel.Dominio.Sbo.Municipios;
using MeldeVel.Dominio.Sbo.Projetos;
using MeldeVel.Dominio.Sbo.Vendedores;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.UI.Comum.ListaDeSelecao.Extencoes;
using MeldeVel.UI.Pagamentos.Extensoes;
using MeldeVel.UI.Sbo;
using Obberel.UI;
using Obberel.UI.Helpers.Extentions;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;

namespace MeldeVel.UI.CobrancaEletronica.BaixarDeContasAReceber
{
    public partial class FormContaAReceber : Form
    {
        private void PrepararListaDeSelecaoVendedores()
        {
            // Only active salespeople are listed, and the code -1 is always left out; each one
            // becomes a code/name pair.
            var listaDeVendedores = _vendedoresLista
                .Where(c => c.Ativo && c.Codigo != -1)
                .Select(c => new KeyValuePair<int, string>(c.Codigo, c.Nome))
                .ToList();


            if (!listaDeVendedores.Exists(c => c.Key == 0)) listaDeVendedores.Add(new KeyValuePair<int, string>(0, "Todos"));

            // Clearing first keeps repeated calls from stacking duplicate entries.
            cboVendedor.ValidValues.Clear();
            foreach (var vendedore in listaDeVendedores)
                cboVendedor.ValidValues.Add(vendedore.Key, vendedore.Value);

            cboVendedor.Select(0);

        }

        private void PreencherComboModelo()
        {
            // With no logged company the null-conditional passes a null database to the lookup.
            var modelos = _todosOsModeloDeDocumentoDoSap.ObterTodosPor(
                _empresaLocalLogada?.BancoDeDados);


            cboModel.ValidValues.Clear();
            // The "Não Definido" entry keyed by the enum's int value always precedes the models
            // read from the lookup.
            cboModel.ValidValues.Add(ParametroModeloEnum.NaoDefinido.To<int>(), "Não Definido");

            foreach (var modelo in modelos)
            {
                cboModel.ValidValues.Add(modelo.ModeloId.To<int>(), modelo.Nome);
            }


        }

        private void FormatarListaDeSelecaoProjeto()
        {
            // One search source serves both project boxes, so a pick in either box goes through
            // the same before and after handlers.
            var todasListaDeSelecaoProjeto = this.Resolve<ITodasListaDeSelecao<SboProjeto>>();

            // The two filters differ only in the column searched, so a project can be looked up by
            // code in one box and by name in the other.
            var prjCodeDoFiltro = new ListaDeSelecaoParametroSboProjeto(nameof(SboProjeto.PrjCode));
            var prjNomeDoFiltro = new ListaDeSelecaoParametroSboProjeto(nameof(SboProjeto.PrjName));

            txtProjeto.CriarListaDeSelecaoPara(this, todasListaDeSelecaoProjeto, prjCodeDoFiltro,
                AntesDeSelecionarProjeto, AposSelecionarProjeto);

            txtProjetoNome.CriarListaDeSelecaoPara(this, todasListaDeSelecaoProjeto, prjNomeDoFiltro,
                AntesDeSelecionarProjeto, AposSelecionarProjeto);
        }

        private void AposSelecionarProjeto(object arg1, ListaDeSelecaoEventArg<SboProjeto> sboProjetoArg)
        {
            try
            {
                // A null selection returns early and leaves both boxes as they were.
                if (sboProjetoArg.ObjetoSelecionado == null) return;
                txtProjeto.EditValue = sboProjetoArg.ObjetoSelecionado.PrjCode;
                txtProjetoNome.EditValue = sboProjetoArg.ObjetoSelecionado.PrjName;
            }
            catch (Exception e)
            {
                ShowMessageError(e, false);
            }
        }

        private void AntesDeSelecionarProjeto(object arg1, ListaDeSelecaoEventArg<SboProjeto> sboProjetoArg)
        {
            try
            {
                // An empty or null database stops the search. The flag is set before the throw,
                // and the throw only carries the message to the catch, which shows it.
                if (string.IsNullOrEmpty(_empresaLocalSelecionada.BancoDeDados))
                {
                    sboProjetoArg.PararExecucao = true;
                    throw new Exception("Selecione a Empresa");
                }

                // The search runs against the selected company's database, not the logged one used
                // for document models.
                sboProjetoArg.BancoDeDados = _empresaLocalSelecionada.BancoDeDados;
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
        }

        private void FormatarListaDeSelecaoParceiro()
        {
            var todasListaDeSelecaoParceiro = this.Resolve<ITodasListaDeSelecao<Parceiro>>();

            var codigoDoFiltro = new ListaDeSelecaoParametroParceiro(nameof(Parceiro.Codigo));
            var nomeDoFiltro = new ListaDeSelecaoParametroParceiro(nameof(Parceiro.RazaoSocial));

            txtCardCode.CriarListaDeSelecaoPara(this, todasListaDeSelecaoParceiro, codigoDoFiltro,
                AntesDeSelecionarParceiro, AposSelecionarParceiro);

            txtCardName.CriarListaDeSelecaoPara(this, todasListaDeSelecaoParceiro, nomeDoFiltro,
                AntesDeSelecionarParceiro, AposSelecionarParceiro);
        }

        private void AposSelecionarParceiro(object arg1, ListaDeSelecaoEventArg<Parceiro> parceiroArg)
        {
            try
            {
                if (parceiroArg.ObjetoSelecionado == null) return;
                txtCardCode.EditValue = parceiroArg.ObjetoSelecionado.Codigo;
                txtCardName.EditValue = parceiroArg.ObjetoSelecionado.RazaoSocial;
            }
            catch (Exception e)
            {
                ShowMessageError(e, false);
            }
               
        }
        private void AntesDeSelecionarParceiro(object arg1, ListaDeSelecaoEventArg<Parceiro> parceiroArg)
        {
            try
            {
                // Only null is rejected here, so an empty database string still reaches the
                // search, unlike in the project handler.
                if (_empresaLocalSelecionada.BancoDeDados == null)
                {
                    parceiroArg.PararExecucao = true;
                    throw new Exception("Empresa não informada!");
                }

                parceiroArg.BancoDeDados = _empresaLocalSelecionada.BancoDeDados;


                // This Parceiro is built only to read the type code for a client, so the search is
                // limited to partners whose CodigoDoTipoDeParceiro equals it.
                var parceiro = new Parceiro() { TipoDeParceiro = TipoDeParceiro.Cliente };

                // Any earlier condition list is replaced, not extended.
                parceiroArg.CondicaoLista =
                    new List<CondicaoListaDeSelecao>()
                    {
                        new CondicaoListaDeSelecao()
                        {
                            Operacao = CondicaoOperacaoEnum.Igual,
                            Propriedade = nameof(parceiro.CodigoDoTipoDeParceiro),
                            ValorDaPropriedade = parceiro.CodigoDoTipoDeParceiro
                        }
                    };
            }
            catch (Exception e)
            {
                ShowMessageError(e, false);
            }
                
        }
        private void PreencherFiltroFiliais()
        {
            cboBplId.ValidValues.Clear();
            // The empty-key "Todas Filiais" entry comes first and is the one selected at the end.
            cboBplId.ValidValues.Add(string.Empty, "Todas Filiais");

            var listaFiliais = new List<Filial>();
            // preencher as filiais.
            if (_empresaLocalSelecionada.CodigoDaFilial > 0)
            {
                // When the selected company's branch code is above zero, every branch in its
                // database is loaded. With _exibirSomenteTituloFilialUsuario set, only branches
                // whose code is among the user's branch codes are kept.
                listaFiliais = _todasAsFiliais.ObterTodas(_empresaLocalSelecionada.BancoDeDados);

                if (_exibirSomenteTituloFilialUsuario)
                {
                    listaFiliais = listaFiliais
                        .Where(x => _filiaisUsuario.Select(f => f.FilialCodigo).Contains(x.Codigo)).ToList();
                }
            }
            else
            {
                // Otherwise the company itself is turned into a single Filial entry.
                listaFiliais.Add(_detalhesDaEmpresa.ConvertEmpresaEmFilial());
            }

            foreach (var filial in listaFiliais)
                cboBplId.ValidValues.Add(filial.Codigo, filial.NomeDaEmpresa);

            cboBplId.Select(string.Empty);
        }


        private void PreencherComboUf()
        {
            cboUf.ValidValues.Clear();
            cboUf.ValidValues.Add(string.Empty, string.Empty);
            // Every state except "EX" is listed, and its code is used as both the key and the
            // visible text.
            _listaEstadosSbo.Where(c=> c.Codigo != "EX").ToList().ForEach(estado =>
                cboUf.ValidValues.Add(estado.Codigo, estado.Codigo));
            // The handler is attached here, so the municipality combo follows the state combo from
            // this point on.
            cboUf.SelectedValueChanged += CboUf_SelectedValueChanged;
            cboUf.Select(string.Empty);
        }

        private void CboUf_SelectedValueChanged(object sender, EventArgs e)
        {
            if (!(sender is ComboBox comboBox)) return;
            // The selected key is the state code, and it is passed as text to filter
            // municipalities.
            PreencherComboMunicipios(comboBox.Selected.Value.ToString());
        }

        private void PreencherComboMunicipios(string codigoUf)
        {
            cboMunicipio.ValidValues.Clear();
            cboMunicipio.ValidValues.Add(string.Empty, "Não Definido");
            // Only municipalities whose CodigoUf matches are added. The numeric code becomes a
            // string key, matching the empty-string key of the "Não Definido" entry.
            _listaMunicipiosSbo.Where(c => c.CodigoUf == codigoUf).ToList().ForEach(m =>
                cboMunicipio.ValidValues.Add(m.Codigo.ToString(), m.Nome));
            cboMunicipio.Select(string.Empty);
        }

        private void PreencherFormasDePagamento()
        {
            // With no selected company this throws before the combo is touched. The payment
            // methods themselves come from _formasDePagamento as already loaded.
            if(_empresaLocalSelecionada == null) throw new Exception("Selecione a Empresa");

            cboPayCode.ValidValues.Clear();
            cboPayCode.ValidValues.Add(string.Empty, "Todos");

            foreach (var formaDePagamento in _formasDePagamento)
            {
                cboPayCode.ValidValues.Add(formaDePagamento.Codigo,formaDePagamento.Descricao);
            }
            cboPayCode.Select(string.Empty);
        }

        private void FormatarControles()
        {
            // The three header percentage boxes are bound to BaixarContaAReceber, and the
            // resulting binding is kept in _formularioBaixarContaAReceber.
            _formularioBaixarContaAReceber = this.DefinirControlesPara<BaixarContaAReceber>()
                .Para(c => c.PercentualDesconto, txtDescontoPercentual)
                .Para(c => c.PercentualJuros, txtJurosPercentual)
                .Para(c => c.PercentualMulta, txtMultaPercentual);

            // The grid is set up only after the header bindings exist.
            FormataGridParcela();
        }

        /// <summary>
        /// The open installments: selected rows are settled; the charge columns are edited per
        /// row and recalculated (GridView_CellValueChanged), and which of them may be edited is
        /// set by DesativaControlesCasoNecessario.
        /// </summary>
        private void FormataGridParcela()
        {
            // The footer shows a document count under DocumentoId and N2 sums under the money
            // columns. The percentage columns use four decimals, and the columns flagged with true
            // are the charge columns.
            viewParcelas
                .DefinirColunasCom<BaixarContaAReceberParcela>()
                .MultiSelecaoComCheckBox()
                .ExibirRodape()
                .IncluirCampo(p => p.TipoDocumentoCombo, "Tipo de Documento")
                .IncluirCampo(p => p.DocumentoId, "Documento").ComSetaLaranja(ViewDocumentoIdLinkedClick).QuantidadeNoRodape()
                .IncluirCampo(p => p.ParcelaId, "Parcela")
                .IncluirCampo(p => p.FilialCombo, "Filial")
                .IncluirCampo(p => p.CodigoParceiro, "Código Parceiro").ComSetaLaranja(BoLinkedObject.lf_BusinessPartner)
                .IncluirCampo(p => p.NomeParceiro, "Nome Parceiro")
                .IncluirCampo(p => p.NossoNumero, "Nosso Número")
                .IncluirCampo(p => p.DataDocumento, "Data Documento").ComoData()
                .IncluirCampo(p => p.DataVencimento, "Vencimento").ComoData()
                .IncluirCampo(p => p.ValorParcela, "Valor da Parcela").ComoDecimal(2).SomarNoRodape("{0:N2}")
                .IncluirCampo(p => p.SaldoParcela, "Saldo").ComoDecimal(2).SomarNoRodape("{0:N2}")
                .IncluirCampo(p => p.PercentualJuroAoMes, "% Juros ao Mês", true).ComoDecimal(4)
                .IncluirCampo(p => p.TotalJuros, "Juros", true).ComoDecimal(2).SomarNoRodape("{0:N2}")
                .IncluirCampo(p => p.PercentualMulta, "% Multa", true).ComoDecimal(4)
                .IncluirCampo(p => p.ValorMulta, "Multa", true).ComoDecimal(2).SomarNoRodape("{0:N2}")
                .IncluirCampo(p => p.PercentualDesconto, "% Desconto", true).ComoDecimal(4)
                .IncluirCampo(p => p.ValorDesconto, "Desconto", true).ComoDecimal(2).SomarNoRodape("{0:N2}")
                .IncluirCampo(p => p.ValorImpostoRetido, "Imposto Retido").ComoDecimal(2)
                .IncluirCampo(p => p.TotalAPagar, "Total a Pagar").ComoDecimal(2).SomarNoRodape("{0:N2}")
                .IncluirCampo(p => p.LogErro, "Erro");
            // The handlers are attached here, so each call of this method adds them again.
            viewParcelas.CreateMenuExport();
            viewParcelas.CellValueChanged += GridView_CellValueChanged;
            viewParcelas.ValidatingEditor += ViewParcelas_ValidatingEditor;
            viewParcelas.SelectionChanged += ViewParcelas_SelectionChanged;
        }

        private void ViewParcelas_ValidatingEditor(object sender, DevExpress.XtraGrid.Views.Base.BaseContainerValidateEditorEventArgs e)
        {
            try
            {
                if (!(sender is DevExpress.XtraGrid.Views.Grid.GridView gridView)) return;
                // Only an edit on a focused row that is an installment is checked; anything else
                // passes.
                if (!(gridView?.GetFocusedRow() is BaixarContaAReceberParcela parcela)) return;

                // A zero balance is rejected as well as a negative one. Setting Valid to false
                // blocks the edited value.
                if (parcela.SaldoParcela <= 0)
                {
                    e.Valid = false;
                    e.ErrorText = $"Parcelas com saldo negativo!";
                }
            }
            catch (Exception exception)
            {
                // Errors go to the status bar instead of a dialog, so validation never pops up a
                // message.
                SetTextOnStatusBar(exception.Message);
            }
        }

        private void AtualizarLabelDocumentosSelecionados(int totalDocSel, decimal sumTotal = 0)
        {
            // The label is shown only when at least one installment is selected.
            lblSumDocTotal.Visible = totalDocSel > 0;
            lblSumDocTotal.Text = $@"Parcelas Selecionadas: {totalDocSel} Total R$ :  {sumTotal:N2} ";
        }
        private void ViewParcelas_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            // The label is hidden first, so an empty selection or a sender that is not a grid
            // leaves it hidden.
            lblSumDocTotal.Visible = false;
            if (!(sender is DevExpress.XtraGrid.Views.Grid.GridView gridView)) return;

            var rows = gridView.GetRowsSelected<BaixarContaAReceberParcela>();
            if (rows.Count <= 0) return;

            // Any non-empty selection puts the form into update mode.
            AtualizarStatusFormulario(BoFormMode.fm_UPDATE_MODE);

            // Distinct drops repeated rows, as judged by Equals, before the count and the sum. The
            // sum uses TotalDoPagamento, not the TotalAPagar column. Example: rows A (100), A, B
            // (50) give 2 installments and R$ 150,00.
            var sumTotal = rows.Distinct().Sum(x => x.TotalDoPagamento);
            AtualizarLabelDocumentosSelecionados(rows.Distinct().Count(), sumTotal);
        }

        private void AtualizarStatusFormulario(BoFormMode boFormMode = BoFormMode.fm_UPDATE_MODE)
        {
            this.UpdateFormMode(cmdOk, boFormMode);
        }

        private void CalcularValoresparcelaCasoNecessario(BaixarContaAReceberParcela parcela, string fieldName)
        {
            // TotalAPagar
            if (fieldName != nameof(parcela.TotalAPagar)) return;

            // This runs only when the changed field is TotalAPagar. Each header percentage above
            // zero overwrites the row's value, and the service recalculates the row from that
            // field, in the order discount, interest, fine. Example: discount 5, interest 0, fine
            // 2 recalculates discount and fine and leaves the row's interest as it was.
            if (_baixarContaAReceber.PercentualDesconto > 0)
            {
                parcela.PercentualDesconto = _baixarContaAReceber.PercentualDesconto;
                _servicoDeBaixarContaAReceber.ObtemNovaParcelaPeloCampo(parcela, nameof(parcela.PercentualDesconto));
            }

            if (_baixarContaAReceber.PercentualJuros > 0)
            {
                parcela.PercentualJuroAoMes = _baixarContaAReceber.PercentualJuros;
                _servicoDeBaixarContaAReceber.ObtemNovaParcelaPeloCampo(parcela, nameof(parcela.PercentualJuroAoMes));
            }

            if (_baixarContaAReceber.PercentualMulta > 0)
            {
                parcela.PercentualMulta = _baixarContaAReceber.PercentualMulta;
                _servicoDeBaixarContaAReceber.ObtemNovaParcelaPeloCampo(parcela, nameof(parcela.PercentualMulta));
            }

        }
        private void ViewDocumentoIdLinkedClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            try
            {
                // With no valid focused row nothing is opened.
                if (!viewParcelas.IsValidRowHandle(viewParcelas.FocusedRowHandle)) return;
                // The variable name says reembolso, but it holds the focused installment row.
                if (viewParcelas.GetRow(viewParcelas.FocusedRowHandle) is not BaixarContaAReceberParcela reembolso) return;
                var codigoInternoDoDocumento = reembolso.DocumentoId;
                var objectType = reembolso.TipoDocumento;


                // The absolute value of TipoDocumento is cast to the linked object type, so a
                // negative type code opens the same kind of object. The document id is the only
                // value passed.
                var parametros = new LinkedButtonEventArgs()
                {
                    LinkedObjectType = (BoLinkedObject)Math.Abs(objectType),
                    Values = new List<object> { codigoInternoDoDocumento }
                };


                // The application opens the linked document for this form with those arguments.
                // Any failure is shown as an error message without closing the form.
                Application.GetInstance().PeformLinkedButton(this, parametros);
            }
            catch (Exception exception)
            {
                ShowMessageError(exception, false);
            }
        

        }
    }
}
