/*
 * Picks the bank payment contract and the supplier's bank account for a transfer, and keeps
 * `_transferencia` in step with the screen. A contract reaches `_contratoSelecionado` in one of
 * two ways. `SetContratoPadrao` chooses a default by a fallback chain, or the user picks one from
 * the selection list on the code or name field, which `AntesDeSelecionarUmContrato` filters and
 * `AposSelecionarUmContrato` applies. Both paths end in `AtualizarParametros`, which copies
 * contract data into `_transferencia`, redraws the screen and rebuilds the transaction and purpose
 * choices. Changing the account combo copies that account's data into `_transferencia` the same
 * way. The branch and status filter objects are shared fields, and they are overwritten on each
 * use.
 */
using DevExpress.XtraEditors;
using MeldeVel.Dominio.Bancos;
using MeldeVel.Dominio.Comum.ListaDeSelecao;
using MeldeVel.Dominio.Filiais;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.Dominio.Pagamentos.Administracoes;
using MeldeVel.Dominio.Pagamentos.Administracoes.Transferencia;
using MeldeVel.Dominio.Pagamentos.Bancos;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Dominio.Pagamentos.Contratos.Filtros;
using MeldeVel.Dominio.Pagamentos.Parametros;
using MeldeVel.Dominio.Pagamentos.Parcelas;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.BancoDeDados.Linq2Db.Filiais;
using MeldeVel.Infra.Tipos;
using MeldeVel.UI.Comum.ListaDeSelecao.Extencoes;
using MeldeVel.UI.Pagamentos.Extensoes;
using Obberel.DI.B1.Banks;
using Obberel.UI;
using Ninject;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace MeldeVel.UI.Pagamentos.Administracoes.MeiosDePagamento.Transferencia
{
    public partial class DadosDoContaCorrentUserControl : MeioDePagamentoBase, IControleDeMeioDePagamento
    {
        /// <summary>
        /// Chooses the default contract in stages, and each stage runs only while no contract has
        /// been found. First it takes the contract flagged as branch default for the first selected
        /// installment's branch. Next it tries the branch chosen in the form filter: its branch
        /// default, or else its first contract with `ContratoPadrao` ordered first. With no filter
        /// branch, it uses either the active contracts of the user's branches or the service's
        /// general default. A project rule can override the result, and the chosen contract is
        /// reloaded before it is shown.
        /// </summary>
        private void SetContratoPadrao()
        {
            ContratoBancarioDePagamento? contrato = null;
            List<Parcela> parcelaSelecionadas = AdministracaoPagamentoForm.ObtemParcelasSeleciondas();

            // With no installments selected the branch code is 0, and `ObterPorFilial` is still
            // called with it.
            int codigoFilial = parcelaSelecionadas.FirstOrDefault()?.CodigoDaFilial ?? 0;

            List<ContratoBancarioDePagamento> contratos = _servicoDoContrato.ObterPorFilial(codigoFilial);
            if (contratos.Any())
            {
                // Several contracts may carry the branch-default flag, and only the first one
                // returned is used.
                List<ContratoBancarioDePagamento> listaPadrao = contratos.Where(x => x.ContratoPadraoDaFilial).ToList();
                contrato = listaPadrao.FirstOrDefault();
            }

            int filialSelecionadaNoFiltro = AdministracaoPagamentoForm.ObterFilialSelecionadaNoFiltro();
            // This branch runs only when a filter branch exists and the first stage found nothing.
            // If the first stage did find a contract, the else block is entered but does nothing,
            // because its inner check fails.
            if (filialSelecionadaNoFiltro > 0 && contrato == null)
            {
                contratos = _servicoDoContrato.ObterPorFilial(filialSelecionadaNoFiltro);
                List<ContratoBancarioDePagamento> listaPadrao = contratos.Where(x => x.ContratoPadraoDaFilial).ToList();
                contrato = listaPadrao.FirstOrDefault();

                if (contrato == null)
                {
                    // Ordering descending by a boolean puts `true` first, and LINQ ordering is
                    // stable. For example, flags [false, true, true] select the first `true` entry
                    // in its original order.
                    contratos = contratos.OrderByDescending(x => x.ContratoPadrao).ToList();
                    contrato = contratos.FirstOrDefault();
                }

            }
            else
            {
                if (contrato == null)
                {
                    if (_exibirSomenteTituloFilialUsuario)
                    {
                        // Writes into the shared branch filter field, which
                        // `AntesDeSelecionarUmContrato` also overwrites.
                        _filtraContratoBancarioDePagamentoPorFilial.CodigoFilial = _filiaisUsuario.Select(x => x.FilialCodigo).ToList();
                        _filtraContratoBancarioDePagamentoPorStatus.Ativo = true;
                        List<ContratoBancarioDePagamento> contratosDisponiveis = _servicoDoContrato.ObterPor(new IFiltraContratoBancarioDePagamento[] { _filtraContratoBancarioDePagamentoPorFilial, _filtraContratoBancarioDePagamentoPorStatus }, false);

                        contratosDisponiveis = contratosDisponiveis.OrderByDescending(x => x.ContratoPadrao).ToList();
                        contrato = contratosDisponiveis.FirstOrDefault();
                    }
                    else
                    {
                        contrato = _servicoDoContrato.ObterPadrao(false);
                    }
                }
            }


            // `contratos` here is whichever list was last assigned: either the first-installment
            // branch list or the filter-branch list. It is never the user-branch list built above,
            // so a contract from that path is replaced only by a project match found in one of
            // those two lists.
            if (_parametro != null && _parametro.FiltrarContratosPorProjetoProvisaoPagamento)
            {
                ContratoBancarioDePagamento? contratoFiltradoPorProjeto = contratos.FirstOrDefault(c => c.Projeto == _transferencia.Projeto);
                if (contratoFiltradoPorProjeto != null)
                {
                    contrato = contratoFiltradoPorProjeto;
                }
            }

            // Without any contract the fields stay unchanged and `AtualizarParametros` is not
            // called.
            if (contrato == null)
            {
                return;
            }

            // Reloads the contract by its code, so the displayed description and the later
            // parameter copy use the reloaded object rather than the list entry.
            contrato = _servicoDoContrato.ObterPorCodigo(contrato.Codigo, true);
            codigoDoContratoEdit.EditValue = contrato.Codigo;
            nomeDoContratoEdit.EditValue = contrato.DescricaoComContaEBanco;

            // Stored before `AtualizarParametros` runs, which reads the selected contract.
            _contratoSelecionado = contrato;

            AtualizarParametros();
        }

        /// <summary>
        /// Attaches the same selection list instance and the same callbacks to both the code and
        /// the name fields. The two fields differ only in the parameter passed, `Codigo` or
        /// `Descricao`.
        /// </summary>
        private void PrepararListaDeSelecaoDeContrato()
        {
            ITodasListaDeSelecao<ContratoBancarioDePagamento> listaDeSelecaoContrato = this.Resolve<ITodasListaDeSelecao<ContratoBancarioDePagamento>>();
            var codPar = new ListaDeSelecaoParametroContratoDePagamento("Codigo");
            var nameParam = new ListaDeSelecaoParametroContratoDePagamento("Descricao");
            codigoDoContratoEdit.CriarListaDeSelecaoPara<ContratoBancarioDePagamento>(AdministracaoPagamentoForm,
                                                                                  listaDeSelecaoContrato,
                                                                                  codPar,
                                                                                  AntesDeSelecionarUmContrato,
                                                                                  AposSelecionarUmContrato);

            nomeDoContratoEdit.CriarListaDeSelecaoPara<ContratoBancarioDePagamento>(AdministracaoPagamentoForm,
                                                                                    listaDeSelecaoContrato,
                                                                                    nameParam,
                                                                                    AntesDeSelecionarUmContrato,
                                                                                    AposSelecionarUmContrato);

            // Starts with an empty contract object instead of null until a real one is chosen.
            _contratoSelecionado = new ContratoBancarioDePagamento();
        }

        /// <summary>
        /// Builds the conditions that the contract list applies before opening. Inactive contracts
        /// are always excluded. When the matching settings are on, the list is also limited to the
        /// user's branches, to the filter branch and to the transfer's project.
        /// </summary>
        private void AntesDeSelecionarUmContrato(object arg1, ListaDeSelecaoEventArg<ContratoBancarioDePagamento> contratoEventArg)
        {
            try
            {
                List<CondicaoListaDeSelecao> condicoes = new List<CondicaoListaDeSelecao>()
                {
                     new CondicaoListaDeSelecao
                     {
                         Operacao = CondicaoOperacaoEnum.Igual,
                         Propriedade = nameof(ContratoBancarioDePagamento.Inativo),
                         ValorDaPropriedade =false
                     }
                };

                if (_exibirSomenteTituloFilialUsuario)
                {
                    // Reuses and overwrites the shared branch filter field, and then passes it as
                    // a filter object rather than as a property comparison.
                    _filtraContratoBancarioDePagamentoPorFilial.CodigoFilial = _filiaisUsuario.Select(x => x.FilialCodigo).ToList();
                    condicoes.Add(new CondicaoListaDeSelecao { Filtros = new List<object>() { _filtraContratoBancarioDePagamentoPorFilial } });
                }

                int codigoFilial = AdministracaoPagamentoForm.ObterFilialSelecionadaNoFiltro();
                // A filter value of 0 or less means no branch is chosen, so no branch condition is
                // added.
                if (codigoFilial > 0)
                {
                    condicoes.Add(new CondicaoListaDeSelecao
                    {
                        Operacao = CondicaoOperacaoEnum.Igual,
                        Propriedade = nameof(ContratoBancarioDePagamento.CodigoDaFilial),
                        ValorDaPropriedade = codigoFilial
                    });
                }

                if (_parametro != null)
                {
                    if (_parametro.FiltrarContratosPorProjetoProvisaoPagamento)
                    {
                        condicoes.Add(new CondicaoListaDeSelecao
                        {
                            Operacao = CondicaoOperacaoEnum.Igual,
                            Propriedade = nameof(ContratoBancarioDePagamento.Projeto),
                            ValorDaPropriedade = _transferencia.Projeto
                        });
                    }
                }
                // The conditions take effect only through this assignment. If an exception occurs
                // before it, the event arg keeps its previous conditions and the error is shown.
                contratoEventArg.CondicaoLista = condicoes;
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Applies a contract chosen from the list. A null selection, such as a cancelled list,
        /// leaves everything unchanged.
        /// </summary>
        private void AposSelecionarUmContrato(object arg1, ListaDeSelecaoEventArg<ContratoBancarioDePagamento> contratoEventArg)
        {
            try
            {
                if (contratoEventArg.ObjetoSelecionado == null)
                {
                    return;
                }

                codigoDoContratoEdit.EditValue = contratoEventArg.ObjetoSelecionado.Codigo;
                // Unlike `SetContratoPadrao`, which shows `DescricaoComContaEBanco`, this shows
                // the plain `Descricao` of the selected item.
                nomeDoContratoEdit.EditValue = contratoEventArg.ObjetoSelecionado.Descricao;
                _contratoSelecionado = _servicoDoContrato.ObterPorCodigo(contratoEventArg.ObjetoSelecionado.Codigo, true);
                // The reloaded contract gets the list's description copied back onto it.
                _contratoSelecionado.Descricao = contratoEventArg.ObjetoSelecionado.Descricao;

                // An installment's form item takes priority over the contract default. For
                // example, installments with items 0, 3 and 5 select 3. When every installment has
                // 0, the contract's `ItemDeFormularioPadrao` is used if it is above 0, and
                // otherwise the combo is left as it is.
                int ItemDeFormulario = Pagamento.Parcelas.FirstOrDefault(x => x.ItemDeFormulario > 0)?.ItemDeFormulario ?? 0;

                if (ItemDeFormulario > 0)
                    itemDeFormularioCombo.Select(ItemDeFormulario);
                else if (_contratoSelecionado?.ItemDeFormularioPadrao > 0)
                    itemDeFormularioCombo.Select(_contratoSelecionado?.ItemDeFormularioPadrao);

                AtualizarParametros();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Shared final step after any contract change. The order matters: `_transferencia`
        /// receives the contract's code, project and restriction before `PreencherTela` redraws.
        /// The account-based transaction types and the bank-based purposes are rebuilt afterwards.
        /// An exception skips the remaining steps and shows a message.
        /// </summary>
        private void AtualizarParametros()
        {

            try
            {

                ExibirDadosDaContaEDoFornecedor();

                ContratoBancarioDePagamento ContratoSelecionado = ObterContratoSelecionado();

                _transferencia.CodigoDoContrato = ContratoSelecionado.Codigo;
                _transferencia.Projeto = ContratoSelecionado.Projeto;
                _transferencia.RestrigirProjeto = ContratoSelecionado.RestringirProjeto;

                PreencherTela();

                ContaBancariaDoParceiro contaSelecionada = ObterContaSelecionada();

                DefinirTransacoesDisponiveis(contaSelecionada);
                DefineEscolhasDeFinalidades();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Rebuilds the DOC/TED purpose combo from the selected contract's bank code.
        /// </summary>
        private void DefineEscolhasDeFinalidades()
        {
            ContratoBancarioDePagamento ContratoSelecionado = ObterContratoSelecionado();

            List<FinalidadeDocOuTed> finalidades = _finalidadesDeTedOuDoc.ObterPor(ContratoSelecionado?.CodigoDoBanco);

            finalidadeCombo.Properties.Items.Clear();
            // Clears the items and the text so that no purpose from a previously selected bank
            // stays visible.
            finalidadeCombo.Text = "";

            // When the bank has no purposes, a single placeholder entry with code " " is added and
            // selected, so the combo is never empty.
            if (!finalidades.Any())
            {
                finalidadeCombo.PreencherComboCom(new List<FinalidadeDocOuTed>()
                {
                    new FinalidadeDocOuTed()
                    {
                        Codigo = " ",
                        Descricao = "Não há finalidade cadastrada para o banco"
                    }
                }, c => c.Codigo, c => c.Descricao);
                finalidadeCombo.AtribuirElementoPorCodigo(" ");
            }
            else
            {
                finalidadeCombo.PreencherComboCom(finalidades, c => c.Codigo, c => c.Codigo + " - " + c.Descricao);
                ConfiguracaoDeBanco configuracaoDeBanco = _configuracaoesDeBancos.ObterPor(ContratoSelecionado?.CodigoDoBanco);
                // Preselects the bank configuration's purpose only when a configuration exists for
                // that bank. Otherwise nothing is selected after the clear.
                if (configuracaoDeBanco != null) finalidadeCombo.AtribuirElementoPorCodigo(configuracaoDeBanco.FinalidadeDocOuTed);
            }
        }

        /// <summary>
        /// Checks the options in a fixed order and returns the first one that is checked. When none
        /// is checked it returns `NaoDefinido`.
        /// </summary>
        private TiposDeTransferenciaEnum ObterTipoDeTransferencia()
        {
            if (creditoEmContaOption.Checked)
                return TiposDeTransferenciaEnum.CreditoEmConta;
            if (docOption.Checked)
                return TiposDeTransferenciaEnum.Doc;
            if (tedCipOption.Checked)
                return TiposDeTransferenciaEnum.Ted;
            if (pixProprioBancoOption.Checked)
                return TiposDeTransferenciaEnum.PixFornecedor;
            if (pixOutroBancoOption.Checked)
                return TiposDeTransferenciaEnum.PixAvulso;
            return TiposDeTransferenciaEnum.NaoDefinido;
        }

        /// <summary>
        /// Copies the chosen supplier account into `_transferencia`. With no account, the text
        /// fields become null, the account code becomes 0, and the account type and PIX key type
        /// fall back to `CorrenteOuCheque` and `Chave`.
        /// </summary>
        private void ContaBancariaDoFornecedorCombo_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                ExibirDadosDaContaEDoFornecedor();

                ContaBancariaDoParceiro contaSelecionada = ObterContaSelecionada();

                _transferencia.CodigoDoBanco = contaSelecionada?.CodigoDoBanco;
                _transferencia.NumeroDaConta = contaSelecionada?.NumeroDaConta;
                _transferencia.NumeroDaAgencia = contaSelecionada?.NumeroDaAgencia;
                _transferencia.NumeroDaConta = contaSelecionada?.NumeroDaConta;
                _transferencia.CodigoDaContaDoFornecedor = contaSelecionada?.Codigo ?? 0;
                // `Convert.ToDateTime` returns `DateTime.MinValue` for a null edit value and
                // throws on an unparsable string. A throw ends the handler through the catch
                // block, after the account fields above have been set.
                _transferencia.DataDePagamento = Convert.ToDateTime(dataTransferenciaEdit.EditValue);
                _transferencia.ChavePix = contaSelecionada?.ChavePix;
                _transferencia.TipoContaFornecedor = contaSelecionada?.TipoConta ?? TipoContaBancariaEnum.CorrenteOuCheque;
                _transferencia.TipoChavePix = contaSelecionada?.TipoChavePix ?? TipoChavePixEnum.Chave;
                _transferencia.Operacao = contaSelecionada?.Operacao;


                PreencherTela();

                // Only the transaction types are refreshed here, because purposes depend on the
                // contract's bank rather than on the account.
                DefinirTransacoesDisponiveis(contaSelecionada);
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Binds the bank code and name edits to a single-selection lookup over the company
        /// database's bank table, searched by bank code and bank name.
        /// </summary>
        private void DefineEscolhasParaBancos()
        {
            Bank bank = new Bank(Program.GetCompanyDb());
            Obberel.DI.TableQuery queryBanco = new Obberel.DI.TableQuery(bank, false);
            Obberel.UI.Helpers.ChooseFromListHelper consultaBanco = new Obberel.UI.Helpers.ChooseFromListHelper(codigoDoBancoEdit,
                                                                                                       nomeDoBancoEdit,
                                                                                                       queryBanco,
                                                                                                       Bank.FieldsName.BankCode,
                                                                                                       Bank.FieldsName.BankName,
                                                                                                       "Bancos");
            consultaBanco.AllowSelectionsMultiples = false;
        }

        /// <summary>
        /// Fills the supplier account combo for the payment's `CardCode` and selects one entry.
        /// Default accounts are listed first.
        /// </summary>
        private void DefineEscolhasDasContas()
        {
            contaBancariaDoFornecedorCombo.Properties.Items.Clear();


            List<ContaBancariaDoParceiro> contasBancariasDoParceiro = _todoAsContasBancariasDoParceiro
                .ObterPor(Pagamento.CardCode)
                .OrderByDescending(c => c.ContaPadrao)
                .ToList();

            contaBancariaDoFornecedorCombo.PreencherComboCom(contasBancariasDoParceiro, c => c.Codigo, ObterDescricaoDaConta);
            // When the list is empty the "no account" notice is shown and nothing is selected. The
            // early return also avoids indexing `Items[0]` on an empty combo.
            naoHaContaCadastradaStatic.Visible = !contasBancariasDoParceiro.Any();

            if (!contasBancariasDoParceiro.Any()) return;

            if (_parametro != null && _parametro.PermitirInformarContaPagamentoDocumento)
            {
                // The first installment that has a bank, an agency and an account all filled in is
                // the one used.
                var parcelaComConta = Pagamento.Parcelas.FirstOrDefault(x => !String.IsNullOrEmpty(x.BancoPagamento) && !String.IsNullOrEmpty(x.AgenciaPagamento) && !String.IsNullOrEmpty(x.ContaPagamento));

                if (parcelaComConta != null)
                {
                    // Compares the bank code exactly, but compares agency and account only by the
                    // text before the first '-'. For example, "1234-5" matches "1234", while a
                    // null agency on either side matches only another null.
                    var contaParcela = contasBancariasDoParceiro.FirstOrDefault(p => p.CodigoDoBanco == (parcelaComConta.BancoPagamento ?? "")
                        && p.NumeroDaAgencia?.Split('-')[0] == parcelaComConta.AgenciaPagamento?.Split('-')[0]
                        && p.NumeroDaConta?.Split('-')[0] == parcelaComConta.ContaPagamento?.Split('-')[0]);

                    if (contaParcela != null)
                    {
                        contaBancariaDoFornecedorCombo.AtribuirElementoPorCodigo(contaParcela.Codigo);
                        return;
                    }
                }
            }

            // Without an installment match, the first item is selected. Because of the ordering,
            // that is a default account whenever one exists.
            contaBancariaDoFornecedorCombo.SelectedItem = contaBancariaDoFornecedorCombo.Properties.Items[0];
        }

        /// <summary>
        /// Makes every contract, bank, purpose, date, amount and discount field visible and hides
        /// the "no account" notice.
        /// </summary>
        private void ExibirDadosDaContaEDoFornecedor()
        {
            contaBancariaDoFornecedorStatic.Visible = true;
            contaBancariaDoFornecedorCombo.Visible = true;
            dadosDoFornecedorStatic.Visible = true;
            bancoStatic.Visible = true;
            codigoDoBancoEdit.Visible = true;
            nomeDoBancoEdit.Visible = true;
            dadosDaTransferenciaStatic.Visible = true;
            contratoStatic.Visible = true;
            codigoDoContratoEdit.Visible = true;
            nomeDoContratoEdit.Visible = true;
            codigoDoBancoEdit.Visible = true;
            nomeDoBancoEdit.Visible = true;
            finalidadeStatic.Visible = true;
            finalidadeCombo.Visible = true;
            dataTransferenciaStatic.Visible = true;
            dataTransferenciaEdit.Visible = true;
            valorTransferenciaStatic.Visible = true;
            valorTransferenciaEdit.Visible = true;
            valorDescontoEdit.Visible = true;
            descontoTransferenciaStatic.Visible = true;
            naoHaContaCadastradaStatic.Visible = false;
        }

        /// <summary>
        /// Builds the combo text as bank name followed by account name. When the bank code is
        /// unknown, "Banco não encontrado" takes the place of the bank name.
        /// </summary>
        private string ObterDescricaoDaConta(ContaBancariaDoParceiro contaBancariaDoParceiro)
        {
            Banco banco = _todosOsBancos.ObterPor(contaBancariaDoParceiro.CodigoDoBanco, null) ?? new Banco { Nome = "Banco não encontrado" };
            return $"{banco.Nome} {contaBancariaDoParceiro.NomeDaConta}";
        }

        /// <summary>
        /// Empty body, so no control receives focus through this method.
        /// </summary>
        public void FocarNoPrimeiroControle()
        {
        }
    }
}
