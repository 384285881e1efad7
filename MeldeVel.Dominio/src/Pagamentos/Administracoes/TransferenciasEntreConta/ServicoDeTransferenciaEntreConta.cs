/*
 * Manages transfers between the company's own bank accounts: it queries, creates, approves,
 * cancels, removes, posts and reverses them. Reads go through the repository and then through
 * PreencherBancoAgenciaContaFavorecidoSeNecessario, which copies payee bank data from the
 * destination contract, and optionally through PreencherCombos for display labels. Saving turns a
 * parent transfer with several source accounts into one child per source, sets the transfer kind
 * from the banks and may mark it as awaiting approval. Baixar matches source and destination to
 * registered company accounts and writes a payable, plus a journal entry when a provisional
 * account is used; Estornar cancels those entries. Each status change is logged as an occurrence,
 * and most writes run inside a transaction from IControleDeTransacao.
 */
using FluentValidation;
using MeldeVel.Dominio.Comum.Validacoes;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.DetalhesDaEmpresas;
using MeldeVel.Dominio.Filiais;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.Pagamentos.Administracoes.Ocorrencias;
using MeldeVel.Dominio.Pagamentos.Administracoes.Transferencia;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasEntreConta.Filtros;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Dominio.Sbo.ContasPagar;
using MeldeVel.Dominio.Sbo.LancamentosContabil;
using MeldeVel.Dominio.Templates;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;


namespace MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasEntreConta
{
    public class ServicoDeTransferenciaEntreConta : IServicoDeTransferenciaEntreConta
    {
        private readonly ITodasTransferenciaEntreConta _todasTransferenciaEntreConta;
        private readonly Ocorrencias.ITodasOcorrenciasDoPagamento _todasOcorrenciasDoPagamento;
        private readonly IValidator<TransferenciaEntreConta> _validadorDeTransferenciaEntreConta;
        private readonly IUsuarioConectado _usuarioConectado;
        private readonly IControleDeTransacao _controleDeTransacao;
        private readonly Contratos.IServicoDoContrato _servicoDoContrato;
        /// <summary>
        /// The seven filter objects are injected once and reconfigured by ObterFiltros on every
        /// query, so between calls their properties still hold the criteria of the last query that
        /// used them.
        /// </summary>
        private readonly Filtros.IFiltraTransferenciaEntreContaPorIds _filtraTransferenciaEntreContaPorIds;
        private readonly Filtros.IFiltraTransferenciaEntreContaPorContrato _filtraTransferenciaEntreContaPorContrato;
        private readonly Filtros.IFiltraTransferenciaEntreContaPorLancamento _filtraTransferenciaEntreContaPorLancamento;
        private readonly Filtros.IFiltraTransferenciaEntreContaPorSituacao _filtraTransferenciaEntreContaPorSituacao;
        private readonly Filtros.IFiltraTransferenciaEntreContaPorStatus _filtraTransferenciaEntreContaPorStatus;
        private readonly Filtros.IFiltraTransferenciaEntreContaPorVencimento _filtraTransferenciaEntreContaPorVencimento;
        private readonly Filtros.IFiltraTransferenciaEntreContaPorProtocoloPagamentoOnline _filtraTransferenciaEntreContaPorProtocoloPagamentoOnline;
        private readonly DetalhesDaEmpresas.ITodasAsContasBancariasDaEmpresa _todasAsContasBancariasDaEmpresa;
        private readonly Templates.ITodasAsTemplateDeString _todasAsTemplateDeString;
        private readonly Sbo.ContasPagar.ITodosOsContaPagarDoSap _todosOsContaPagarDoSap;
        private readonly Sbo.LancamentosContabil.ITodosOsLancamentoContabilDoSap _todosOsLancamentoContabilDoSap;
        private readonly Dominio.Bancos.ITodosOsBancos _todosOsBancos;
        private readonly Transferencia.ITodosTipoDeTransferencia _todosTipoDeTransferencia;
        private readonly Filiais.ITodasAsFiliais _todasAsFiliais;
        private readonly ITodosOsTiposDeFormasDePagamentoBanco _todosOsTiposDeFormasDePagamentoBanco;

        /// <summary>
        /// Only stores the dependencies; nothing is checked for null here, so a missing dependency
        /// fails later at its first use.
        /// </summary>
        public ServicoDeTransferenciaEntreConta(
            ITodasTransferenciaEntreConta todasTransferenciaEntreConta,
            Ocorrencias.ITodasOcorrenciasDoPagamento todasOcorrenciasDoPagamento,
            IValidator<TransferenciaEntreConta> validadorDeTransferenciaEntreConta,
            IUsuarioConectado usuarioConectado,
            IControleDeTransacao controleDeTransacao,
            Contratos.IServicoDoContrato servicoDoContrato,
            IFiltraTransferenciaEntreContaPorIds filtraTransferenciaEntreContaPorIds,
            IFiltraTransferenciaEntreContaPorContrato filtraTransferenciaEntreContaPorContrato,
            IFiltraTransferenciaEntreContaPorLancamento filtraTransferenciaEntreContaPorLancamento,
            IFiltraTransferenciaEntreContaPorSituacao filtraTransferenciaEntreContaPorSituacao,
            IFiltraTransferenciaEntreContaPorStatus filtraTransferenciaEntreContaPorStatus,
            IFiltraTransferenciaEntreContaPorVencimento filtraTransferenciaEntreContaPorVencimento,
            Filtros.IFiltraTransferenciaEntreContaPorProtocoloPagamentoOnline filtraTransferenciaEntreContaPorProtocoloPagamentoOnline,
            DetalhesDaEmpresas.ITodasAsContasBancariasDaEmpresa todasAsContasBancariasDaEmpresa,
            ITodasAsTemplateDeString todasAsTemplateDeString,
            Sbo.ContasPagar.ITodosOsContaPagarDoSap todosOsContaPagarDoSap,
            Sbo.LancamentosContabil.ITodosOsLancamentoContabilDoSap todosOsLancamentoContabilDoSap,
            Dominio.Bancos.ITodosOsBancos todosOsBancos,
            Transferencia.ITodosTipoDeTransferencia todosTipoDeTransferencia,
            Filiais.ITodasAsFiliais todasAsFiliais,
            ITodosOsTiposDeFormasDePagamentoBanco todosOsTiposDeFormasDePagamentoBanco)
        {
            _todasTransferenciaEntreConta = todasTransferenciaEntreConta;
            _todasOcorrenciasDoPagamento = todasOcorrenciasDoPagamento;
            _validadorDeTransferenciaEntreConta = validadorDeTransferenciaEntreConta;
            _usuarioConectado = usuarioConectado;
            _controleDeTransacao = controleDeTransacao;
            _servicoDoContrato = servicoDoContrato;
            _filtraTransferenciaEntreContaPorIds = filtraTransferenciaEntreContaPorIds;
            _filtraTransferenciaEntreContaPorContrato = filtraTransferenciaEntreContaPorContrato;
            _filtraTransferenciaEntreContaPorLancamento = filtraTransferenciaEntreContaPorLancamento;
            _filtraTransferenciaEntreContaPorSituacao = filtraTransferenciaEntreContaPorSituacao;
            _filtraTransferenciaEntreContaPorStatus = filtraTransferenciaEntreContaPorStatus;
            _filtraTransferenciaEntreContaPorVencimento = filtraTransferenciaEntreContaPorVencimento;
            _filtraTransferenciaEntreContaPorProtocoloPagamentoOnline = filtraTransferenciaEntreContaPorProtocoloPagamentoOnline;
            _todasAsContasBancariasDaEmpresa = todasAsContasBancariasDaEmpresa;
            _todasAsTemplateDeString = todasAsTemplateDeString;
            _todosOsContaPagarDoSap = todosOsContaPagarDoSap;
            _todosOsLancamentoContabilDoSap = todosOsLancamentoContabilDoSap;
            _todosOsBancos = todosOsBancos;
            _todosTipoDeTransferencia = todosTipoDeTransferencia;
            _todasAsFiliais = todasAsFiliais;
            _todosOsTiposDeFormasDePagamentoBanco = todosOsTiposDeFormasDePagamentoBanco;
        }

        public TransferenciaEntreConta ObterPor(int id)
        {
            // The int id is widened to long to reach the repository's long overload; a null result
            // ends the method before occurrences or payee data are loaded.
            var transferencia = _todasTransferenciaEntreConta.ObterPor((long)id);
            if (transferencia == null) return null;
            // Occurrences are loaded separately and attached, so the returned transfer carries its
            // history; Salvar relies on this method only to tell insert from update.
            transferencia.Ocorrencias = _todasOcorrenciasDoPagamento.ObterPorTransferencia(transferencia.Id);
            // The single transfer is wrapped in a list so it goes through the same payee
            // enrichment as list queries.
            PreencherBancoAgenciaContaFavorecidoSeNecessario(new List<TransferenciaEntreConta> { transferencia });
            return transferencia;
        }

        public TransferenciaEntreConta ObterPor(string nrTransferencia)
        {
            var transferencia = _todasTransferenciaEntreConta.ObterPor(nrTransferencia);
            if (transferencia == null) return null;
            transferencia.Ocorrencias = _todasOcorrenciasDoPagamento.ObterPorTransferencia(transferencia.Id);

            PreencherBancoAgenciaContaFavorecidoSeNecessario(new List<TransferenciaEntreConta> { transferencia });
            return transferencia;
        }

        /// <summary>
        /// Builds the active filter set, queries once, and then enriches the results; labels are
        /// filled only when the filter object asks for them.
        /// </summary>
        public List<TransferenciaEntreConta> ObterPor(FiltroTransferenciaEntreConta filtros)
        {
            var listaFiltros = ObterFiltros(filtros);
            var transferencias = _todasTransferenciaEntreConta.ObterPor(listaFiltros.ToArray());

            PreencherBancoAgenciaContaFavorecidoSeNecessario(transferencias);

            // Called after payee enrichment, because FilialDestinoCombo reads FilialDestinoCodigo,
            // which the enrichment may overwrite from the destination contract.
            PreencherCombos(transferencias, filtros.PreencherCombos);

            return transferencias;
        }

        /// <summary>
        /// Loads every contract, transfer type, bank payment method and branch once, then matches
        /// each transfer in memory by code, so the cost does not grow with repeated lookups per
        /// row.
        /// </summary>
        private void PreencherCombos(List<TransferenciaEntreConta> transferencias, bool preencherCombos)
        {
            // An empty result or a false flag skips all four lookups, so no reference data is
            // loaded when there is nothing to label.
            if (!transferencias.Any() || !preencherCombos) return;
            var contratos = _servicoDoContrato.ObterTodos();
            var tiposTransferencia = _todosTipoDeTransferencia.ObterTodos();
            var todasFormaDePagamentoBanco = _todosOsTiposDeFormasDePagamentoBanco.ObterTodos();
            // Passing null to ObterTodas is how this method asks for the whole branch list.
            var filiais = _todasAsFiliais.ObterTodas(null);

            transferencias.ForEach(transferencia =>
            {
                var contratoOrigem = contratos.FirstOrDefault(c => c.Codigo == transferencia.ContratoOrigem);
                var contratoDestino = contratos.FirstOrDefault(c => c.Codigo == transferencia.ContratoDestino);
                var tipoDeTransferencia = tiposTransferencia.FirstOrDefault(t => t.Codigo == transferencia.TipoDeTransfrencia);
                var filial = filiais.FirstOrDefault(f => f.Codigo == transferencia.FilialDestinoCodigo);
                var formaDePagamentoBanco = todasFormaDePagamentoBanco.FirstOrDefault(f => f.Key == transferencia.FormaDePagamentoBanco);

                // Labels take the form "code - description", for example contract 12 becomes "12 -
                // " followed by its description with account and bank; an unmatched code yields an
                // empty string rather than null.
                transferencia.ContratoOrigemCombo = contratoOrigem != null ? $"{contratoOrigem.Codigo} - {contratoOrigem.DescricaoComContaEBanco}" : string.Empty;
                transferencia.ContratoDestinoCombo = contratoDestino != null ? $"{contratoDestino.Codigo} - {contratoDestino.DescricaoComContaEBanco}" : string.Empty;
                // Status and situation labels come from the enum descriptions, so they need no
                // lookup.
                transferencia.StatusCombo = transferencia.StatusEnum.GetDescription();
                transferencia.SituacaoCombo = transferencia.SituacaoEnum.GetDescription();
                transferencia.TipoDeTransfrenciaCombo = tipoDeTransferencia != null ? $"{tipoDeTransferencia.Codigo} - {tipoDeTransferencia.Descricao}" : string.Empty;
                // The branch label prefers the company name and falls back to the branch name when
                // the company name is null or empty; for branch 3 named only as a branch, the
                // label is "3 - " plus that branch name.
                transferencia.FilialDestinoCombo = filial != null ? $"{filial.Codigo} - {(!string.IsNullOrEmpty(filial?.NomeDaEmpresa) ? filial.NomeDaEmpresa : filial?.NomeDaFilial)}" : string.Empty;
                // When no payment method matches, the Value of the returned entry is null and the
                // label becomes empty.
                transferencia.FormaDePagamentoBancoCombo = formaDePagamentoBanco.Value ?? string.Empty;
            });
        }

        /// <summary>
        /// Only criteria that carry values become filters, so an empty criterion is skipped rather
        /// than turned into a filter that would match nothing; with no criteria at all, the
        /// returned list is empty.
        /// </summary>
        private List<IFiltraTransferenciaEntreConta> ObterFiltros(FiltroTransferenciaEntreConta filtros)
        {
            var listaFiltros = new List<IFiltraTransferenciaEntreConta>();
            // Each list criterion counts only when it holds at least one item; the filter's
            // property is then replaced by the caller's list, not merged with it.
            if (filtros.ListaDeIds.Any())
            {
                _filtraTransferenciaEntreContaPorIds.ListaDeIds = filtros.ListaDeIds;
                listaFiltros.Add(_filtraTransferenciaEntreContaPorIds);
            }

            if (filtros.ListaDeSituacao.Any())
            {
                _filtraTransferenciaEntreContaPorSituacao.ListaDeSituacao = filtros.ListaDeSituacao;
                listaFiltros.Add(_filtraTransferenciaEntreContaPorSituacao);
            }

            if (filtros.ListaDeStatus.Any())
            {
                _filtraTransferenciaEntreContaPorStatus.ListaDeStatus = filtros.ListaDeStatus;
                listaFiltros.Add(_filtraTransferenciaEntreContaPorStatus);
            }

            if (filtros.ContratosCodigo.Any())
            {
                _filtraTransferenciaEntreContaPorContrato.ContratosCodigo = filtros.ContratosCodigo;
                listaFiltros.Add(_filtraTransferenciaEntreContaPorContrato);
            }

            // Either bound alone activates the date filter. An unset bound is cleared, not kept
            // from an earlier call on the shared filter instance.
            if (filtros.DataLancamentoDe.HasValue || filtros.DataLancamentoAte.HasValue)
            {
                _filtraTransferenciaEntreContaPorLancamento.DataDeInicio = filtros.DataLancamentoDe;
                _filtraTransferenciaEntreContaPorLancamento.DataDeTermino = filtros.DataLancamentoAte;
                listaFiltros.Add(_filtraTransferenciaEntreContaPorLancamento);
            }

            // Works like the posting-date filter: one bound is enough, and the other is set to
            // whatever the caller gave, null included.
            if (filtros.DataVencimentoDe.HasValue || filtros.DataVencimentoAte.HasValue)
            {
                _filtraTransferenciaEntreContaPorVencimento.DataDeInicio = filtros.DataVencimentoDe;
                _filtraTransferenciaEntreContaPorVencimento.DataDeTermino = filtros.DataVencimentoAte;
                listaFiltros.Add(_filtraTransferenciaEntreContaPorVencimento);
            }

            // Protocols follow the same rule as the other lists: at least one value activates the
            // filter.
            if (filtros.Protocolos.Any())
            {
                _filtraTransferenciaEntreContaPorProtocoloPagamentoOnline.Protocolos = filtros.Protocolos;
                listaFiltros.Add(_filtraTransferenciaEntreContaPorProtocoloPagamentoOnline);
            }

            return listaFiltros;
        }

        /// <summary>
        /// Copies payee country, bank, agency, account and destination branch from the destination
        /// contract whenever the transfer has one, and then resolves the bank name for every
        /// transfer.
        /// </summary>
        private void PreencherBancoAgenciaContaFavorecidoSeNecessario(List<TransferenciaEntreConta> transferencias)
        {
            var bancos = _todosOsBancos.ObterTodos();
            // Only positive destination contract codes are collected, and GroupBy removes
            // duplicates, so each contract is fetched once even when many transfers share it.
            var contratoIds = transferencias.Where(x => x.ContratoDestino > 0).GroupBy(x => x.ContratoDestino).Select(x => x.Key).ToList();
            var contratos = _servicoDoContrato.ObterPor(contratoIds.ToArray());
            transferencias.ForEach(t =>
            {
                // Transfers without a destination contract keep the payee data they were saved
                // with; only the bank name lookup below applies to them.
                if (t.ContratoDestino > 0)
                {
                    var contrato = contratos.FirstOrDefault(x => x.Codigo == t.ContratoDestino);
                    // Returning from the lambda skips only this transfer, and also skips its bank
                    // name lookup, so its FavorecidoNomeBanco stays as loaded.
                    if (contrato == null) return;
                    // Account and agency gain their check digit after a hyphen only when one
                    // exists: account "12345" with digit "6" gives "12345-6", while an empty digit
                    // gives "12345", and a null account gives "".
                    var conta = string.IsNullOrEmpty(contrato.ContaDigito) ? contrato.ContaCorrente ?? "" : $"{contrato.ContaCorrente}-{contrato.ContaDigito}";
                    var agencia = string.IsNullOrEmpty(contrato.AgenciaDigito) ? contrato.Agencia ?? "" : $"{contrato.Agencia}-{contrato.AgenciaDigito}";
                    t.FavorecidoPaisBanco = contrato.PaisDoBanco;
                    t.FavorecidoBanco = contrato.CodigoDoBanco;
                    t.FavorecidoAgencia = agencia;
                    t.FavorecidoConta = conta;
                    // The destination branch always follows the contract, which replaces any
                    // branch stored on the transfer.
                    t.FilialDestinoCodigo = contrato.CodigoDaFilial;
                }
                var contratoBanco = bancos.FirstOrDefault(x => x.Codigo == t.FavorecidoBanco);
                // The bank name is null when the payee bank code is not in the bank list.
                t.FavorecidoNomeBanco = contratoBanco?.Nome;
            });
        }

        /// <summary>
        /// Returns every stored transfer with payee data filled in, but without occurrences or
        /// display labels.
        /// </summary>
        public List<TransferenciaEntreConta> ObterTodas()
        {
            var transferencias = _todasTransferenciaEntreConta.ObterTodas();
            PreencherBancoAgenciaContaFavorecidoSeNecessario(transferencias);
            return transferencias;
        }

        public void Salvar(TransferenciaEntreConta transferencia)
        {
            // A transfer with several source accounts is only a template for its children; it is
            // not stored itself.
            if (transferencia.MultiplasContasOrigem)
            {
                SalvarMultiplasTransferencias(transferencia);
            }
            else
            {
                // A null lookup by Id means the transfer is new; any stored record makes this an
                // update of the whole transfer.
                var transferenciaDoBanco = ObterPor(transferencia.Id);
                // Validation runs with the insert rules before either branch, so updates must also
                // pass them, and a failure stops the method before any write.
                _validadorDeTransferenciaEntreConta.ValideParaIncluir(transferencia, null);
                if (transferenciaDoBanco == null)
                {
                    // The first occurrence always records the creation by the connected user;
                    // others may be appended after it.
                    var ocorrencias = new List<OcorrenciasDoPagamento>
                    {
                        new OcorrenciasDoPagamento
                        {
                            Origem = Convert.ToInt32(EnumOrigemOcorrenciaDoPagamento.GeracaoPagamento),
                            Ocorrencia = "Transferencia gerada pelo usuário",
                            UsuarioProcesso = _usuarioConectado.UserName,
                            DataProcesso = DateTime.Now
                        }
                    };

                    transferencia.Usuario = _usuarioConectado.UserName;

                    // May set the situation to awaiting approval and replace the transfer's own
                    // occurrences, so it has to run before those occurrences are copied into the
                    // list below.
                    AtualizarTransferenciaParaPendenteDeAprovacaoCasoNecessario(transferencia);

                    ocorrencias.AddRange(transferencia.Ocorrencias);
                    // The insert returns the new id, which is needed before the occurrences can be
                    // linked to the transfer.
                    int transferenciaId = _todasTransferenciaEntreConta.Incluir(transferencia);

                    // Every occurrence, including any carried on the transfer, is pointed at the
                    // new id before the insert, so none is saved without a link.
                    ocorrencias.ForEach(o => o.ChaveTransferencia = transferenciaId);

                    _todasOcorrenciasDoPagamento.Incluir(ocorrencias);
                }
                else
                    _todasTransferenciaEntreConta.Atualizar(new List<TransferenciaEntreConta> { transferencia });
            }
        }

        /// <summary>
        /// Creates one stored transfer per entry in MultiplasContas; each child is a copy of the
        /// parent with its own source contract and amount, and then gets its own type, validation,
        /// approval check and occurrences.
        /// </summary>
        private void SalvarMultiplasTransferencias(TransferenciaEntreConta transferencia)
        {
            /*
             * MULTIPLAS
             * Cria as transferências a partir da transferencia "pai"
             *  para cada multiplasContasOrigem passa o codigo e valor
             *  da conta origem para criar uma transferencia salvando no banco
             */

            var transferenciaDoBanco = ObterPor(transferencia.Id);
            // Collects the children that were actually inserted, so they can be sent to one update
            // at the end.
            List<TransferenciaEntreConta> transferenciasMultiplas = new List<TransferenciaEntreConta>();

            transferencia.MultiplasContas.ForEach(x =>
            {
                // Children are created only when no record with the parent's Id is stored;
                // otherwise every entry is skipped and the final update receives an empty list.
                if (transferenciaDoBanco == null)
                {
                    var transferenciaMultipla = transferencia.Copy();

                    transferenciaMultipla.ContratoOrigem = x.ContratoOrigemMultiplas;
                    // For example, a parent with two entries, contract 10 for 500 and contract 11
                    // for 300, produces two transfers of 500 and 300 that share every other field
                    // of the parent.
                    transferenciaMultipla.ValorDaTransferencia = x.ValorTransferenciaMultiplas;

                    // The transfer kind is recomputed per child, because each child can use a
                    // source contract in a different bank from the payee.
                    ObtemTipoDeTransferencia(transferenciaMultipla);
                    // Each child is validated on its own after its type is set, so a failure on a
                    // later entry throws after the earlier children have already been stored.
                    _validadorDeTransferenciaEntreConta.ValideParaIncluir(transferenciaMultipla, null);

                    var ocorrencias = new List<OcorrenciasDoPagamento>
                    {
                        new OcorrenciasDoPagamento
                        {
                            Origem = Convert.ToInt32(EnumOrigemOcorrenciaDoPagamento.GeracaoPagamento),
                            Ocorrencia = "Transferencia gerada pelo usuário",
                            UsuarioProcesso = _usuarioConectado.UserName,
                            DataProcesso = DateTime.Now
                        }
                    };

                    transferenciaMultipla.Usuario = _usuarioConectado.UserName;

                    AtualizarTransferenciaParaPendenteDeAprovacaoCasoNecessario(transferenciaMultipla);

                    ocorrencias.AddRange(transferenciaMultipla.Ocorrencias);
                    // Each child is inserted right away, and its returned id links that child's
                    // occurrences.
                    int transferenciaId = _todasTransferenciaEntreConta.Incluir(transferenciaMultipla);

                    ocorrencias.ForEach(o => o.ChaveTransferencia = transferenciaId);

                    _todasOcorrenciasDoPagamento.Incluir(ocorrencias);

                    transferenciasMultiplas.Add(transferenciaMultipla);
                }
            });

            // The inserted children are written once more in one batch, after they have all been
            // stored.
            _todasTransferenciaEntreConta.Atualizar(transferenciasMultiplas);
        }

        /// <summary>
        /// Adjusts the transfer kind and bank payment method by comparing the source contract's
        /// bank with the payee bank; same-bank and different-bank transfers map to different kinds.
        /// </summary>
        private void ObtemTipoDeTransferencia(TransferenciaEntreConta transferencia)
        {
            var contratoOrigem = _servicoDoContrato.ObterPorCodigo(transferencia.ContratoOrigem, false);
            var banco = transferencia.FavorecidoBanco;


            // Requested kind and bank match decide the result: PIX always ends as own-bank or
            // other-bank PIX; TED and DOC turn into a credit to account only when the banks match;
            // any other kind becomes TED CIP only when the banks differ.
            switch (transferencia.TiposDeTransferenciaEnum)
            {
                case TiposDeTransferenciaEnum.PIXTransferenciaProprioBanco:
                case TiposDeTransferenciaEnum.PIXTransferenciaOutroBanco:
                    // A PIX requested as own-bank is switched to other-bank when the banks differ,
                    // and the reverse also holds, so the requested PIX variant is only a starting
                    // point.
                    if (contratoOrigem.CodigoDoBanco == banco)
                    {
                        transferencia.TiposDeTransferenciaEnum = TiposDeTransferenciaEnum.PIXTransferenciaProprioBanco;
                        transferencia.FormaDePagamentoBanco = TiposDeFormaDePagamentoBancoEnum.PixTransferenciaProprioBanco.To<int>();
                    }
                    else
                    {
                        transferencia.TiposDeTransferenciaEnum = TiposDeTransferenciaEnum.PIXTransferenciaOutroBanco;
                        transferencia.FormaDePagamentoBanco = TiposDeFormaDePagamentoBancoEnum.PixTransferenciaOutroBanco.To<int>();
                    }
                    break;
                case TiposDeTransferenciaEnum.TED_CIP:
                case TiposDeTransferenciaEnum.TED_STR:
                    // When the banks differ, TED CIP or TED STR keeps both the requested kind and
                    // its payment method unchanged.
                    if (contratoOrigem?.CodigoDoBanco == banco)
                    {
                        /* TED será automático para crédito em contra. */
                        transferencia.TiposDeTransferenciaEnum = TiposDeTransferenciaEnum.CreditoEmContra;
                        transferencia.FormaDePagamentoBanco = TiposDeFormaDePagamentoBancoEnum.CreditoEmContaCorrenteSalario.To<int>();
                    }
                    break;
                case TiposDeTransferenciaEnum.DOC:
                    if (contratoOrigem?.CodigoDoBanco == banco)
                    {
                        transferencia.TiposDeTransferenciaEnum = TiposDeTransferenciaEnum.CreditoEmContra;
                        transferencia.FormaDePagamentoBanco = TiposDeFormaDePagamentoBancoEnum.CreditoEmContaCorrenteSalario.To<int>();
                    }
                    break;
                default:
                    // For kinds not listed above, a matching bank leaves the transfer as it is; a
                    // different bank forces TED CIP with the other-owner TED payment method.
                    if (contratoOrigem.CodigoDoBanco != banco)
                    {
                        transferencia.TiposDeTransferenciaEnum = TiposDeTransferenciaEnum.TED_CIP;
                        transferencia.FormaDePagamentoBanco = TiposDeFormaDePagamentoBancoEnum.TedOutraTitularidade.To<int>();
                    }
                    break;
            }
        }

        /// <summary>
        /// A source contract whose approval type is Previsao or PrevisaoOrdem puts the transfer
        /// into awaiting approval; any other type leaves it unchanged.
        /// </summary>
        private void AtualizarTransferenciaParaPendenteDeAprovacaoCasoNecessario(TransferenciaEntreConta transferencia)
        {
            var contratoOrigem = _servicoDoContrato.ObterPorCodigo(transferencia.ContratoOrigem, false);

            if (!ValidadeAprovacaoTransferencia(contratoOrigem.TiposDeAprovacoesEnum)) return;

            transferencia.SituacaoEnum = BoletoSituacao.AguardandoAprovacao;
            // Existing occurrences are removed so that, after the caller adds its creation
            // occurrence, the saved history is exactly creation followed by this approval notice.
            transferencia.Ocorrencias.Clear();

            transferencia.Ocorrencias.Add(
                new OcorrenciasDoPagamento
                {
                    Origem = Convert.ToInt32(EnumOrigemOcorrenciaDoPagamento.GeracaoPagamento),
                    Ocorrencia = "Transferencia alterada para aguardando aprovação",
                    UsuarioProcesso = _usuarioConectado.UserName,
                    DataProcesso = DateTime.Now
                });
        }

        /// <summary>
        /// Only the two forecast approval types require approval; every other value returns false.
        /// </summary>
        private bool ValidadeAprovacaoTransferencia(TiposDeAprovacoesEnum tiposDeAprovacoesEnum) => tiposDeAprovacoesEnum == TiposDeAprovacoesEnum.Previsao || tiposDeAprovacoesEnum == TiposDeAprovacoesEnum.PrevisaoOrdem;

        public void Remover(List<TransferenciaEntreConta> transferencias)
        {
            // Every transfer is validated with the "Remover" rule set before anything is read or
            // deleted, so one invalid item blocks the whole batch.
            transferencias.ForEach(t => _validadorDeTransferenciaEntreConta.ValidateAndThrow(t, "Remover"));

            var listaDeOcorrencias = new List<OcorrenciasDoPagamento>();
            // Occurrences are gathered before the transaction opens, so that inside it only
            // deletions happen.
            transferencias.ForEach(t => listaDeOcorrencias.AddRange(_todasOcorrenciasDoPagamento.ObterPorTransferencia(t.Id)));

            // The transfers and their occurrences are deleted in one transaction that is completed
            // only after both deletions succeed.
            using (var transacao = _controleDeTransacao.Crie())
            {
                _todasTransferenciaEntreConta.Remover(transferencias);
                _todasOcorrenciasDoPagamento.Remover(listaDeOcorrencias.Select(x => x.Codigo).ToList());
                transacao.Complete();
            }
        }

        /// <summary>
        /// Marks every transfer as cancelled in both situation and status and records a
        /// cancellation occurrence for each, after all of them pass the "CANCELAR" rules.
        /// </summary>
        public void Cancelar(List<TransferenciaEntreConta> transferencias)
        {
            transferencias.ForEach(t => _validadorDeTransferenciaEntreConta.ValidateAndThrow(t, "CANCELAR"));

            var ocorrencias = new List<OcorrenciasDoPagamento>();

            transferencias.ForEach(t =>
            {
                t.SituacaoEnum = BoletoSituacao.Cancelado;
                t.StatusEnum = BoletoStatus.Cancelado;
                // The transfer's current occurrences go into the insert list together with the new
                // cancellation occurrence, which is linked to the transfer by its Id.
                ocorrencias.AddRange(t.Ocorrencias);
                ocorrencias.Add(new OcorrenciasDoPagamento
                {
                    ChaveTransferencia = t.Id,
                    Origem = Convert.ToInt32(EnumOrigemOcorrenciaDoPagamento.CancelamentoPagamento),
                    Ocorrencia = "Transferencia cancelada pelo usuário",
                    UsuarioProcesso = _usuarioConectado.UserName,
                    DataProcesso = DateTime.Now
                });
            });

            // Updating the transfers and inserting the occurrences share one transaction, so the
            // batch is written as a whole or not at all.
            using (var transacao = _controleDeTransacao.Crie())
            {
                _todasTransferenciaEntreConta.Atualizar(transferencias);
                _todasOcorrenciasDoPagamento.Incluir(ocorrencias);
                transacao.Complete();
            }
        }

        /// <summary>
        /// Posts each transfer as settled: it finds the registered company accounts for source and
        /// destination, writes a payable and, when configured, a journal entry, and then marks the
        /// transfer as settled with status concluded.
        /// </summary>
        public void Baixar(List<TransferenciaEntreConta> transferencias, bool ehBaixaManual = false)
        {
            // Only manual settlement runs the "BAIXAR_MANUAL" rules; automatic settlement goes
            // directly to posting.
            if (ehBaixaManual)
            {
                transferencias.ForEach(t => _validadorDeTransferenciaEntreConta
                                .ValidateAndThrow(t, "BAIXAR_MANUAL"));
            }
            // Source and destination codes are merged without duplicates; a destination code of 0
            // is included but only matters if some contract uses that code.
            var codigosDosContratos = transferencias.Select(x => x.ContratoOrigem).Union(transferencias.Select(x => x.ContratoDestino)).ToList();

            // Keyed by contract code for direct lookup; a source code, or a positive destination
            // code, missing from the contract list makes the indexer below throw
            // KeyNotFoundException.
            var contratos = _servicoDoContrato.ObterTodos().Where(c => codigosDosContratos.Contains(c.Codigo)).ToDictionary(c => c.Codigo, c => c);

            // The bank codes of the contracts and of the payees limit which company accounts are
            // loaded, so both sides of every transfer can be found in one fetch.
            var cacheDasContas = contratos.Select(x => x.Value.CodigoDoBanco).ToList();
            cacheDasContas.AddRange(transferencias.GroupBy(x => x.FavorecidoBanco).Select(x => x.Key));

            var contaBancariaEmpresa = _todasAsContasBancariasDaEmpresa.ObterTodasPor(cacheDasContas);

            // Each transfer is posted in its own transaction, so an exception on one leaves the
            // transfers already settled in this loop committed.
            foreach (var transf in transferencias)
            {
                var contratoOrigem = contratos[transf.ContratoOrigem];
                var paisDoBancoDestino = transf.FavorecidoPaisBanco;
                var codigoDobancoDestino = transf.FavorecidoBanco;
                var numeroDaAgencia = transf.FavorecidoAgencia;
                var numeroDaContaDestino = transf.FavorecidoConta;
                // A positive destination contract replaces the payee country, bank and account,
                // but the agency still comes from FavorecidoAgencia.
                if (transf.ContratoDestino > 0)
                {
                    var contratoDestino = contratos[transf.ContratoDestino];
                    paisDoBancoDestino = contratoDestino.PaisDoBanco;
                    codigoDobancoDestino = contratoDestino.CodigoDoBanco;
                    numeroDaContaDestino = contratoDestino.ContaCorrente;
                }

                // The source account matches on country and bank, on the agency before any hyphen,
                // and on the account before any hyphen with leading zeros removed; for example,
                // registered "0001234-5" matches contract account "1234".
                var contaBancariaEmpresaOrigem = contaBancariaEmpresa.FirstOrDefault(c => c.CodigoDoPais == contratoOrigem.PaisDoBanco &&
                    c.CodigoDoBanco == contratoOrigem.CodigoDoBanco &&
                    c.NumeroDaAgencia?.Split('-')[0] == contratoOrigem.Agencia?.Split('-')[0] &&
                    c.NumeroDaConta?.Split('-')[0].TrimStart('0') == contratoOrigem.ContaCorrente?.Split('-')[0].TrimStart('0'));
                if (contaBancariaEmpresaOrigem == null)
                {
                    throw new Exception($"Conta Bancária [{contratoOrigem.ContaCorrente ?? ""}] de Origem não Cadastrada no Sap para o Contrato [{contratoOrigem.Codigo} - {contratoOrigem.Descricao}]");
                }
                if (string.IsNullOrEmpty(contaBancariaEmpresaOrigem.ContaContabil))
                {
                    throw new Exception($"Conta Bancária [{contratoOrigem.ContaCorrente}] de Origem sem configuração da conta contábil");
                }

                // The first attempt compares the whole account number with leading zeros removed,
                // check digit included, together with the agency prefix: "001234-5" matches
                // "1234-5" only when the agencies also agree.
                var contaBancariaEmpresaDestino = contaBancariaEmpresa.FirstOrDefault(c => c.CodigoDoPais == paisDoBancoDestino &&
                    c.CodigoDoBanco == codigoDobancoDestino &&
                    c.NumeroDaAgencia?.Split('-')[0] == numeroDaAgencia?.Split('-')[0] &&
                    c.NumeroDaConta?.TrimStart('0') == numeroDaContaDestino?.TrimStart('0'));
                // The fallback ignores the agency and compares only the account before any hyphen
                // without leading zeros, so a destination whose agency is stored differently can
                // still be found.
                if (contaBancariaEmpresaDestino == null)
                    contaBancariaEmpresaDestino = contaBancariaEmpresa.FirstOrDefault(c => c.CodigoDoPais == paisDoBancoDestino &&
                    c.CodigoDoBanco == codigoDobancoDestino &&
                    c.NumeroDaConta?.Split('-')[0].TrimStart('0') == numeroDaContaDestino?.Split('-')[0].TrimStart('0'));

                if (contaBancariaEmpresaDestino == null)
                {
                    throw new Exception($"Conta Bancária [{numeroDaContaDestino}] de Destino não Cadastrada no Sap para o Banco [{codigoDobancoDestino}]");
                }
                if (string.IsNullOrEmpty(contaBancariaEmpresaDestino.ContaContabil))
                {
                    throw new Exception($"Conta Bancária [{numeroDaContaDestino}] de Destino sem configuração da conta contábil");
                }

                var observacaoDiario = "Transferencia entre contas";
                // A template on the source contract replaces the default journal note; without
                // one, the note stays "Transferencia entre contas".
                if (!string.IsNullOrEmpty(contratoOrigem.TemplateTransferenciaEntreContasObservacaoDiario))
                {
                    // DataDoPagamento is filled from DataTransferencia before the template fields
                    // are read, so a template that uses the payment date gets a value instead of
                    // null.
                    transf.DataDoPagamento = transf.DataDoPagamento ?? transf.DataTransferencia;
                    var camposDaTransferenciaEValor = ObterCamposDaTransferenciaEntreContaEValor(transf);
                    observacaoDiario = _todasAsTemplateDeString.ObterTemplateDaString(camposDaTransferenciaEValor, contratoOrigem.TemplateTransferenciaEntreContasObservacaoDiario);
                }

                // The payable debits the source account's ledger account for the full amount and
                // posts to the destination's ledger account, or to its provisional account when
                // UtilizarContaContabilProvisoria is set; every date uses the payment date,
                // falling back to the transfer date.
                var contaPagar = new ContaPagar
                {
                    TipoDeObjeto = ContaPagarTipoEnum.ContaPagarConta,
                    DataDoDocumento = transf.DataDoPagamento ?? transf.DataTransferencia,
                    DataDeVencimento = transf.DataDoPagamento ?? transf.DataTransferencia,
                    DataDeLancamento = transf.DataDoPagamento ?? transf.DataTransferencia,
                    Transferencia = new ContaPagarTransferencia
                    {
                        ValorTotal = transf.ValorDaTransferencia,
                        ContaContabil = contaBancariaEmpresaOrigem.ContaContabil,
                        DataTransferencia = transf.DataDoPagamento ?? transf.DataTransferencia,
                        Referencia = transf.NrTransferencia
                    },
                    ValorPagamentoDinheiro = transf.ValorDaTransferencia,
                    ContaContabil = transf.UtilizarContaContabilProvisoria ?
                                            contaBancariaEmpresaDestino.ContaContabilProvisoria :
                                            contaBancariaEmpresaDestino.ContaContabil,
                    NomeDoParceiro = contaBancariaEmpresaOrigem.NomeDaConta ?? "",
                    Projeto = transf.ProjetoDestino ?? "",
                    ObervacoesDoDiario = observacaoDiario,
                    ValorTotal = transf.ValorDaTransferencia,
                };

                // The branch is set only when the source contract has a positive branch code;
                // otherwise the payable keeps its default.
                if (contratoOrigem.CodigoDaFilial > 0)
                {
                    contaPagar.CodigoDaFilial = contratoOrigem.CodigoDaFilial;
                }

                using (var transacao = _controleDeTransacao.Crie())
                {
                    // The payable is written first; the NumeroInterno it holds afterwards is
                    // stored on the transfer, and Estornar later uses that value to cancel the
                    // payable.
                    _todosOsContaPagarDoSap.Incluir(contaPagar, null);
                    transf.ContasAPagarCodigo = contaPagar.NumeroInterno;

                    // With the provisional account, a journal entry moves the amount from the
                    // provisional account to the definitive destination account, and its id is
                    // kept on the transfer.
                    if (transf.UtilizarContaContabilProvisoria)
                        PrepararEGravarLancamentoContabil(transf, contaBancariaEmpresaDestino, observacaoDiario);

                    if (ehBaixaManual)
                    {
                        // The manual-settlement occurrence is added to the transfer's occurrences,
                        // so the insert a few steps below saves it together with any others
                        // already there.
                        PreencherOcorrenciaBaixaManual(transf);
                    }

                    transf.Usuario = _usuarioConectado.UserName;
                    transf.Situacao = (int)BoletoSituacao.Baixado;
                    transf.Status = (int)BoletoStatus.Concluido;

                    // Occurrences are inserted only when the transfer has any, which avoids an
                    // empty insert during automatic settlement.
                    if (transf.Ocorrencias.Any()) _todasOcorrenciasDoPagamento.Incluir(transf.Ocorrencias);

                    _todasTransferenciaEntreConta.Atualizar(new List<TransferenciaEntreConta> { transf });

                    transacao.Complete();
                }
            }
        }

        private void PreencherOcorrenciaBaixaManual(TransferenciaEntreConta transferencia)
        {
            var ocorrencia = new OcorrenciasDoPagamento
            {
                ChaveTransferencia = transferencia.Id,
                Origem = Convert.ToInt32(EnumOrigemOcorrenciaDoPagamento.BaixaManual),
                Ocorrencia = "Baixa manual",
                UsuarioProcesso = _usuarioConectado.UserName,
                DataProcesso = DateTime.Now
            };
            transferencia.Ocorrencias.Add(ocorrencia);
        }

        /// <summary>
        /// Builds a balanced two-line journal entry for the transfer amount, debiting the
        /// destination's ledger account and crediting its provisional account, and stores the
        /// returned id in LcmDestino.
        /// </summary>
        private void PrepararEGravarLancamentoContabil(
            TransferenciaEntreConta transferenciaConta,
            DetalhesDaEmpresas.ContaBancariaDaEmpresa contaDestino,
            string observacaoDiario)
        {
            var lancamentoContabil = new LancamentoContabil
            {
                DataVencimento = transferenciaConta.DataTransferencia,
                DataLancamento = transferenciaConta.DataDoPagamento ?? transferenciaConta.DataTransferencia,
                DataReferencia = transferenciaConta.DataDoPagamento ?? transferenciaConta.DataTransferencia,
                Historico = observacaoDiario?.Trim() ?? "Transferencia entre contas",
                Projeto = transferenciaConta.ProjetoDestino
            };

            var lancamentoLinha = new LancamentoContabilLinha
            {
                ContaContabil = contaDestino.ContaContabil,
                DataVencimento = transferenciaConta.DataTransferencia,
                DataLancamento = transferenciaConta.DataDoPagamento ?? transferenciaConta.DataTransferencia,
                DataReferencia = transferenciaConta.DataDoPagamento ?? transferenciaConta.DataTransferencia,
                Historico = lancamentoContabil.Historico,
                Projeto = transferenciaConta.ProjetoDestino,
                ValorDebito = transferenciaConta.ValorDaTransferencia,
                FilialId = transferenciaConta.FilialDestinoCodigo
            };
            lancamentoContabil.Linhas.Add(lancamentoLinha);

            var lancamentoLinhaProvisorio = new LancamentoContabilLinha
            {
                ContaContabil = contaDestino.ContaContabilProvisoria,
                DataVencimento = transferenciaConta.DataTransferencia,
                DataLancamento = transferenciaConta.DataDoPagamento ?? transferenciaConta.DataTransferencia,
                DataReferencia = transferenciaConta.DataDoPagamento ?? transferenciaConta.DataTransferencia,
                Historico = lancamentoContabil.Historico,
                Projeto = transferenciaConta.ProjetoDestino,
                ValorCredito = transferenciaConta.ValorDaTransferencia,
                FilialId = transferenciaConta.FilialDestinoCodigo
            };
            // Debit and credit carry the same value, so for a transfer of 1000 the entry is 1000
            // debit against 1000 credit and balances to zero.
            lancamentoContabil.Linhas.Add(lancamentoLinhaProvisorio);

            transferenciaConta.LcmDestino = _todosOsLancamentoContabilDoSap.Incluir(lancamentoContabil, null);
        }

        /// <summary>
        /// Writes the transfers and inserts all of their attached occurrences in one transaction.
        /// </summary>
        public void Atualizar(List<TransferenciaEntreConta> transferenciaEntreContas)
        {
            var ocorrencias = new List<OcorrenciasDoPagamento>();
            using (var transacao = _controleDeTransacao.Crie())
            {
                _todasTransferenciaEntreConta.Atualizar(transferenciaEntreContas);

                transferenciaEntreContas.ForEach(transferencia =>
                {
                    transferencia.Ocorrencias.ForEach(c =>
                    {
                        // Each occurrence is linked to its transfer, and the client transfer key
                        // is set to zero, so the occurrence points only at this transfer.
                        c.ChaveTransferencia = transferencia.Id;
                        c.ChaveTransferenciaCliente = 0;
                    });
                    ocorrencias.AddRange(transferencia.Ocorrencias);
                });

                _todasOcorrenciasDoPagamento.Incluir(ocorrencias);
                transacao.Complete();
            }
        }

        /// <summary>
        /// Reverses settlement one transfer at a time and returns copies of the transfers that
        /// failed, each with its error text; transfers that succeed are not returned.
        /// </summary>
        public List<TransferenciaEntreConta> Estornar(List<TransferenciaEntreConta> transferencias, Action<int, int, string> progresso = null)
        {
            var erroDeValidacao = new List<TransferenciaEntreConta>();
            var i = 0;
            var countTotal = transferencias.Count;
            foreach (var transferencia in transferencias)
            {
                i++;
                // Progress is reported before each item as position and total, for example 3 of
                // 10, and only when a callback was given.
                progresso?.Invoke(i, countTotal, $"Realizando o estorno da Tranferencia Nº [{transferencia.NrTransferencia}].. Aguarde ...");
                try
                {
                    // A transfer that fails the "ESTORNAR" rules is skipped before any transaction
                    // opens, and a copy carrying the message is collected.
                    _validadorDeTransferenciaEntreConta.ValidateAndThrow(transferencia, "ESTORNAR");
                }
                catch (Exception e)
                {
                    var itemComErro = transferencia.Copy2();
                    // The message is flattened to one line: the "Validation failed: " prefix that
                    // FluentValidation puts on ValidationException messages is removed, and line
                    // breaks become spaces.
                    itemComErro.LogValidacao = e.Message.Replace("Validation failed: ", "")
                        .Replace("\n", " ")
                        .Replace("\r", " ");
                    erroDeValidacao.Add(itemComErro);
                    continue;
                }

                using (var trasacao = _controleDeTransacao.Crie())
                {
                    try
                    {
                        /* LANÇAMENTO CONTÁBIL */
                        if (transferencia.ContasAPagarCodigo?.To<decimal>() > 0)
                        {
                            var cp = new ContaPagar { NumeroInterno = transferencia.ContasAPagarCodigo.To<int>() };
                            _todosOsContaPagarDoSap.Cancelar(cp, null);
                        }
                        // The journal entry is cancelled only when an id was stored, which happens
                        // only for transfers settled through the provisional account.
                        if (transferencia.LcmDestino?.To<decimal>() > 0)
                        {
                            var lcm = new LancamentoContabil { TransacaoId = transferencia.LcmDestino.To<int>() };
                            _todosOsLancamentoContabilDoSap.Cancelar(lcm, null);
                        }

                        var ocorrencia = new OcorrenciasDoPagamento
                        {
                            ChaveTransferencia = transferencia.Id,
                            Origem = Convert.ToInt32(EnumOrigemOcorrenciaDoPagamento.EstornoDeBaixa),
                            Ocorrencia = "Estorno de Baixa",
                            UsuarioProcesso = _usuarioConectado.UserName,
                            DataProcesso = DateTime.Now
                        };
                        transferencia.Usuario = _usuarioConectado.UserName;
                        // The transfer goes back to awaiting sending and awaiting processing, and
                        // both entry references are cleared so it can be settled again.
                        transferencia.Situacao = (int)BoletoSituacao.AguardandoEnvio;
                        transferencia.Status = (int)BoletoStatus.AguardandoProcessamento;
                        transferencia.ContasAPagarCodigo = null;
                        transferencia.LcmDestino = null;

                        _todasTransferenciaEntreConta.Atualizar(new List<TransferenciaEntreConta> { transferencia });
                        _todasOcorrenciasDoPagamento.Incluir(ocorrencia);
                        trasacao.Complete();
                    }
                    catch (Exception e)
                    {
                        var itemComErro = transferencia.Copy2();
                        itemComErro.LogValidacao = e.Message.Replace("Validation failed: ", "")
                            .Replace("\n", " ")
                            .Replace("\r", " ");
                        erroDeValidacao.Add(itemComErro);
                        trasacao.RollBack();
                    }
                }
            }
            return erroDeValidacao;
        }

        /// <summary>
        /// Builds a name-to-value map of the template fields, read by reflection from the
        /// transfer's public properties; Baixar feeds this map to the string template for the
        /// journal note.
        /// </summary>
        public Dictionary<string, object> ObterCamposDaTransferenciaEntreContaEValor(TransferenciaEntreConta transferencia)
        {
            var campos = ObterCampos(transferencia);
            var dicionario = new Dictionary<string, object>();
            foreach (var kv in campos)
            {
                var prop = transferencia.GetType().GetProperty(kv.Key);
                // The ContainsKey guard keeps a repeated name from making Dictionary.Add throw.
                if (prop != null && !dicionario.ContainsKey(prop.Name)) dicionario.Add(kv.Key, prop.GetValue(transferencia));
            }
            return dicionario;
        }

        private List<KeyValuePair<string, string>> ObterCampos(TransferenciaEntreConta transferencia)
        {
            // A null transfer is replaced with an empty one, because only its type is needed to
            // list property names.
            if (transferencia == null) transferencia = new TransferenciaEntreConta();
            // Only these four property names can appear in a template; a name the runtime type
            // lacks is simply left out.
            List<string> camposAdicionar = new List<string>() { "NrTransferencia", "Observacao", "ProjetoDestino", "DataDoPagamento" };
            var type = transferencia.GetType();
            var props = type.GetProperties();

            // The name is used as both key and value, so later steps only use the keys.
            return props.Where(p => camposAdicionar.Contains(p.Name))
                .ToDictionary(c => c.Name, c => c.Name).ToList();
        }

        /// <summary>
        /// Sets the situation of the given ids directly through the repository, with no validation,
        /// occurrence or transaction added here.
        /// </summary>
        public void AtualizarSituacao(List<int> transfeenciasId, BoletoSituacao situacao)
        {
            _todasTransferenciaEntreConta.AtualizarSituacao(transfeenciasId, situacao);
        }
    }
}
