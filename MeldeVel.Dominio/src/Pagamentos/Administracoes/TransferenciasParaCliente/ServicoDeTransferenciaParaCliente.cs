/*
 * Turns client installments into payment transfers and then saves, queries, posts, cancels and
 * removes them. ObterTransferenciaParaClienteDe builds unsaved transfers and splits them into
 * generated and rejected lists. GerarTransferenciaParaClientes saves the generated ones with their
 * parcels and events. Baixar posts each saved transfer as an accounts-payable document through
 * _todosOsContaPagarDoSap and keeps the returned number in CodigoTransferenciaSap, and Cancelar
 * reverses that document when the number is positive. Writes run inside scopes from
 * IControleDeTransacao that take effect only once Complete is called. The injected filter objects
 * and the progress counter are fields whose values carry over from one call to the next.
 */
using MeldeVel.Dominio.Comum;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.DetalhesDaEmpresas;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.Pagamentos.Administracoes.Ocorrencias;
using MeldeVel.Dominio.Pagamentos.Administracoes.Transferencia;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasParaCliente.Filtros;
using MeldeVel.Dominio.Pagamentos.Bancos;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Dominio.Pagamentos.Contratos.Filtros;
using MeldeVel.Dominio.Pagamentos.Contratos.FiliaisDoContratoDePagamento;
using MeldeVel.Dominio.Pagamentos.ParcelaClientes;
using MeldeVel.Dominio.Pagamentos.ParcelaClientes.Filtros;
using MeldeVel.Dominio.Pagamentos.TipoDePagamentoBanco;
using MeldeVel.Dominio.Sbo.ContasPagar;
using MeldeVel.Dominio.Templates;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasParaCliente
{
    /// <summary>
    /// Application service over client transfers: each public method coordinates the repositories
    /// for transfers, their parcels and their payment events, and writes through transaction scopes
    /// opened per operation or per transfer.
    /// </summary>
    public class ServicoDeTransferenciaParaCliente : IServicoDeTransferenciaParaCliente
    {
        private readonly ITodasAsTransferenciaParaCliente _todasAsTransferenciaParaCliente;
        private readonly IUsuarioConectado _usuarioConectado;
        private readonly IDataDoServidor _dataDoServidor;
        private readonly IControleDeTransacao _controleDeTransacao;
        private readonly IServicoDoContrato _servicoDoContrato;
        private readonly ITodasAsTransferenciaParaClienteParcela _todasAsTransferenciaParaClienteParcela;
        private readonly ITodasAsContasBancariasDoParceiro _todasAsContasBancariasDoParceiro;
        private readonly ITodosOsParceiros _todosOsParceiros;
        private readonly Ocorrencias.ITodasOcorrenciasDoPagamento _todasOcorrenciasDoPagamento;
        /// <summary>
        /// This field and the filter fields below it are single injected instances. ObterFiltros,
        /// ObterContratosPadroesDasFiliais and PreencherNumeroTransacaoParcelas overwrite their
        /// properties before each query, so a value set in one call stays on the object until a
        /// later call replaces it.
        /// </summary>
        private readonly IFiltraContratoBancarioDePagamentoPorFilial _filtraContratoBancarioDePagamentoPorFilial;
        private readonly IFiltraTransferenciaParaClientePorCodigoCliente _filtraTransferenciaParaClientePorCodigoCliente;
        private readonly IFiltraTransferenciaParaClientePorContrato _filtraTransferenciaParaClientePorContrato;
        private readonly IFiltraTransferenciaParaClientePorDataDeLancamento _filtraTransferenciaParaClientePorDataDeLancamento;
        private readonly IFiltraTransferenciaParaClientePorDataPagamento _filtraTransferenciaParaClientePorDataPagamento;
        private readonly IFiltraTransferenciaParaClientePorIds _filtraTransferenciaParaClientePorIds;
        private readonly IFiltraTransferenciaParaClientePorSituacao _filtraTransferenciaParaClientePorSituacao;
        private readonly IFiltraTransferenciaParaClientePorStatus _filtraTransferenciaParaClientePorStatus;
        private readonly IFiltraTransferenciaParaClientePorVencimento _filtraTransferenciaParaClientePorVencimento;
        private readonly IFiltroParcelasClientePorNumeroDoDocumentos _filtroParcelasClientePorNumeroDoDocumentos;
        private readonly IFiltraTransferenciaParaClientePorProtocoloPagamentoOnline _filtraTransferenciaParaClientePorProtocoloPagamentoOnline;
        private readonly ITodasAsParcelasClientes _todasAsParcelasClientes;
        private readonly ITodasAsContasBancariasDaEmpresa _todasAsContasBancariasDaEmpresa;
        private readonly ITodasAsTemplateDeString _todasAsTemplateDeString;
        private readonly ITodosOsContaPagarDoSap _todosOsContaPagarDoSap;
        private readonly ITodosOsTiposDeFormasDePagamentoBanco _todosOsTiposDeFormasDePagamentoBanco;
        private readonly Administracoes.Transferencia.ITodosTipoDeTransferencia _todosTipoDeTransferencia;
        private readonly MeldeVel.Dominio.Pagamentos.Bancos.ITodasAsFinalidadesDeTedOuDoc _todasAsFinalidadesDeTedOuDoc;
        private readonly MeldeVel.Dominio.Pagamentos.Bancos.ITodasAsConfiguracaoesDeBancos _todasAsConfiguracaoesDeBancos;
        /// <summary>
        /// Count sent to the progress callback. GerarTransferenciaParaClientes resets it to 0 and
        /// adds one per saved transfer. AgrupamentoTransferenciaDeClienteParcela adds one per built
        /// transfer without resetting it, so the value only means something relative to the last
        /// reset.
        /// </summary>
        private int _contadorProgresso;

        /// <summary>
        /// Only stores the dependencies; nothing is loaded here, so every repository call happens
        /// inside the public methods.
        /// </summary>
        public ServicoDeTransferenciaParaCliente(
            ITodasAsTransferenciaParaCliente todasAsTransferenciaParaCliente,
            ITodasOcorrenciasDoPagamento todasOcorrenciasDoPagamento,
            IUsuarioConectado usuarioConectado,
            IDataDoServidor dataDoServidor,
            IControleDeTransacao controleDeTransacao,
            IServicoDoContrato servicoDoContrato,
            ITodasAsTransferenciaParaClienteParcela todasAsTransferenciaParaClienteParcela,
            ITodasAsContasBancariasDoParceiro todasAsContasBancariasDoParceiro,
            ITodosOsParceiros todosOsParceiros,
            IFiltraContratoBancarioDePagamentoPorFilial filtraContratoBancarioDePagamentoPorFilial,
            IFiltraTransferenciaParaClientePorCodigoCliente filtraTransferenciaParaClientePorCodigoCliente,
            IFiltraTransferenciaParaClientePorContrato filtraTransferenciaParaClientePorContrato,
            IFiltraTransferenciaParaClientePorDataDeLancamento filtraTransferenciaParaClientePorDataDeLancamento,
            IFiltraTransferenciaParaClientePorDataPagamento filtraTransferenciaParaClientePorDataPagamento,
            IFiltraTransferenciaParaClientePorIds filtraTransferenciaParaClientePorIds,
            IFiltraTransferenciaParaClientePorSituacao filtraTransferenciaParaClientePorSituacao,
            IFiltraTransferenciaParaClientePorStatus filtraTransferenciaParaClientePorStatus,
            IFiltraTransferenciaParaClientePorVencimento filtraTransferenciaParaClientePorVencimento,
            IFiltroParcelasClientePorNumeroDoDocumentos filtroParcelasClientePorNumeroDoDocumentos,
            IFiltraTransferenciaParaClientePorProtocoloPagamentoOnline filtraTransferenciaParaClientePorProtocoloPagamentoOnline,
            ITodasAsParcelasClientes todasAsParcelasClientes,
            ITodasAsContasBancariasDaEmpresa todasAsContasBancariasDaEmpresa,
            ITodasAsTemplateDeString todasAsTemplateDeString,
            ITodosOsContaPagarDoSap todosOsContaPagarDoSap,
            ITodosOsTiposDeFormasDePagamentoBanco todosOsTiposDeFormasDePagamentoBanco,
            Administracoes.Transferencia.ITodosTipoDeTransferencia todosTipoDeTransferencia,
            MeldeVel.Dominio.Pagamentos.Bancos.ITodasAsFinalidadesDeTedOuDoc todasAsFinalidadesDeTedOuDoc,
            MeldeVel.Dominio.Pagamentos.Bancos.ITodasAsConfiguracaoesDeBancos todasAsConfiguracaoesDeBancos)
        {
            _todasAsTransferenciaParaCliente = todasAsTransferenciaParaCliente;
            _usuarioConectado = usuarioConectado;
            _dataDoServidor = dataDoServidor;
            _controleDeTransacao = controleDeTransacao;
            _servicoDoContrato = servicoDoContrato;
            _todasAsTransferenciaParaClienteParcela = todasAsTransferenciaParaClienteParcela;
            _todasAsContasBancariasDoParceiro = todasAsContasBancariasDoParceiro;
            _todosOsParceiros = todosOsParceiros;
            _todasOcorrenciasDoPagamento = todasOcorrenciasDoPagamento;
            _filtraContratoBancarioDePagamentoPorFilial = filtraContratoBancarioDePagamentoPorFilial;
            _filtraTransferenciaParaClientePorCodigoCliente = filtraTransferenciaParaClientePorCodigoCliente;
            _filtraTransferenciaParaClientePorContrato = filtraTransferenciaParaClientePorContrato;
            _filtraTransferenciaParaClientePorDataDeLancamento = filtraTransferenciaParaClientePorDataDeLancamento;
            _filtraTransferenciaParaClientePorDataPagamento = filtraTransferenciaParaClientePorDataPagamento;
            _filtraTransferenciaParaClientePorIds = filtraTransferenciaParaClientePorIds;
            _filtraTransferenciaParaClientePorSituacao = filtraTransferenciaParaClientePorSituacao;
            _filtraTransferenciaParaClientePorStatus = filtraTransferenciaParaClientePorStatus;
            _filtraTransferenciaParaClientePorVencimento = filtraTransferenciaParaClientePorVencimento;
            _filtroParcelasClientePorNumeroDoDocumentos = filtroParcelasClientePorNumeroDoDocumentos;
            _filtraTransferenciaParaClientePorProtocoloPagamentoOnline = filtraTransferenciaParaClientePorProtocoloPagamentoOnline;
            _todasAsParcelasClientes = todasAsParcelasClientes;
            _todasAsContasBancariasDaEmpresa = todasAsContasBancariasDaEmpresa;
            _todasAsTemplateDeString = todasAsTemplateDeString;
            _todosOsContaPagarDoSap = todosOsContaPagarDoSap;
            _todosOsTiposDeFormasDePagamentoBanco = todosOsTiposDeFormasDePagamentoBanco;
            _todosTipoDeTransferencia = todosTipoDeTransferencia;
            _todasAsFinalidadesDeTedOuDoc = todasAsFinalidadesDeTedOuDoc;
            _todasAsConfiguracaoesDeBancos = todasAsConfiguracaoesDeBancos;
        }

        /// <summary>
        /// Saves the given transfers and then inserts the events held in their Ocorrencias lists,
        /// both inside one transaction scope, so neither write takes effect unless Complete is
        /// reached after both steps.
        /// </summary>
        public void Atualizar(List<TransferenciaParaCliente> transferenciaParaClientes)
        {
            var ocorrencias = new List<OcorrenciasDoPagamento>();

            using (var controleDeTransacoes = _controleDeTransacao.Crie())
            {
                _todasAsTransferenciaParaCliente.Atualizar(transferenciaParaClientes);

                transferenciaParaClientes
                    .ForEach(
                        transferencia =>
                        {
                            // Each event is pointed at this client transfer's Id and its
                            // ChaveTransferencia is set to 0, so the inserted event is keyed to
                            // the client transfer and not to another transfer key. This changes
                            // the in-memory events before the single bulk insert below.
                            transferencia.Ocorrencias.ForEach(c =>
                                                              {
                                                                  c.ChaveTransferenciaCliente = transferencia.Id;
                                                                  c.ChaveTransferencia = 0;
                                                              });

                            ocorrencias.AddRange(transferencia.Ocorrencias);
                        });

                // One insert call covers the events of every transfer in the list; with an empty
                // input list it is called with an empty list.
                _todasOcorrenciasDoPagamento.Incluir(ocorrencias);
                controleDeTransacoes.Complete();
            }
        }

        /// <summary>
        /// Writes one situation to every listed id and logs one event per id, all in a single
        /// transaction; a duplicated id produces a duplicated event.
        /// </summary>
        public void AtualizarSituacao(List<int> transferenciaParaClienteIds, BoletoSituacao situacao)
        {
            var ocorrencias = new List<OcorrenciasDoPagamento>();

            using (var controleDeTransacoes = _controleDeTransacao.Crie())
            {
                _todasAsTransferenciaParaCliente.AtualizarSituacao(transferenciaParaClienteIds, situacao);

                // The event text embeds the enum name of situacao, for example
                // AguardandoAprovacao, and the time comes from the local clock via DateTime.Now,
                // not from IDataDoServidor.
                transferenciaParaClienteIds.ForEach(transferenciaId => ocorrencias.Add(new OcorrenciasDoPagamento
                                                                                       {
                                                                                           Origem = Convert.ToInt32(EnumOrigemOcorrenciaDoPagamento.GeracaoPagamento),
                                                                                           Ocorrencia = $"Situação da transferência alterada para [{situacao}] realizada pelo usuário",
                                                                                           UsuarioProcesso = _usuarioConectado.UserName,
                                                                                           DataProcesso = DateTime.Now,
                                                                                           ChaveTransferenciaCliente = transferenciaId
                                                                                       }));

                _todasOcorrenciasDoPagamento.Incluir(ocorrencias);
                controleDeTransacoes.Complete();
            }
        }

        /// <summary>
        /// Posts each transfer as an accounts-payable document and records the returned number on
        /// the transfer. Contracts and company bank accounts are loaded once for the whole batch.
        /// Each transfer is then checked and written in its own transaction, so an exception on one
        /// transfer leaves the earlier transfers already committed.
        /// </summary>
        public void Baixar(List<TransferenciaParaCliente> transferenciaParaClientes)
        {
            // Some transfers have at least one received-on-account parcel whose TransacaoId is
            // zero or negative. Those transfers get transaction ids and parcel numbers reloaded
            // for all their parcels first, because for that document type the payable line uses
            // TransacaoId as DocumentoId further below.
            transferenciaParaClientes.Where(t => t.Parcelas.Exists(p => p.TransacaoId <= 0 && p.TipoDeDocumento == TiposDeDocumentosDaParcelaClienteEnum.RecebimentoPorConta))
                .ToList()
                .ForEach(PreencherNumeroTransacaoParcelas);

            var contratoCodigos = transferenciaParaClientes.Select(x => x.ContratoOrigem).ToList();
            // Indexed by contract code so each transfer finds its origin contract directly; when
            // ObterPor returns no contract for a transfer's ContratoOrigem, the indexer below
            // throws KeyNotFoundException.
            var contratosDeOrigem = _servicoDoContrato.ObterPor(contratoCodigos.ToArray()).ToDictionary(c => c.Codigo, c => c);
            // Company accounts are fetched once for the bank codes of all loaded contracts, then
            // matched per transfer in memory.
            var listaContasBancariadasDaEmpresa = _todasAsContasBancariasDaEmpresa.ObterTodasPor(contratosDeOrigem.Select(c => c.Value.CodigoDoBanco).ToList());

            foreach (var transferencia in transferenciaParaClientes)
            {
                // The contract drives the account match, the journal note template, the project
                // and the form item of the payable.
                var contratoOrigem = contratosDeOrigem[transferencia.ContratoOrigem];

                // Country, bank code and account number must all match after trimming. The account
                // number also drops leading zeros and everything from the first hyphen: 00012345-6
                // and 12345 both reduce to 12345 and match, while 12345-6 and 12346 do not.
                var contaBancariaDaEmpresa = listaContasBancariadasDaEmpresa.FirstOrDefault(conta => conta.CodigoDoPais.Trim() == contratoOrigem.PaisDoBanco?.Trim() &&
                                                                                                      conta.CodigoDoBanco.Trim() == contratoOrigem.CodigoDoBanco?.Trim() &&
                                                                                                      conta.NumeroDaConta?.Trim().TrimStart('0').Split('-')[0] == contratoOrigem.ContaCorrente?.Trim().TrimStart('0').Split('-')[0]);

                // A missing account aborts the remaining batch with an exception naming the
                // account and contract; transfers handled before this one stay committed.
                if (contaBancariaDaEmpresa == null)
                {
                    throw new Exception($"Conta Bancária [{contratoOrigem.ContaCorrente ?? ""}] de Origem não Cadastrada no Sap para o Contrato [{contratoOrigem.Codigo} - {contratoOrigem.Descricao}]");
                }

                // The ledger account is required because it becomes the ContaContabil of the
                // payable's transfer section.
                if (string.IsNullOrEmpty(contaBancariaDaEmpresa.ContaContabil))
                {
                    throw new Exception($"Conta Bancária [{contratoOrigem.ContaCorrente}"
                        + "] de Origem sem configuração da conta contábil");
                }

                // Fixed journal note, used when the contract defines no template.
                var observacoesDiario = "Transferencia para cliente";

                // With a template, the transfer's field names and values go to the template
                // service, and its result replaces the fixed note.
                if (!string.IsNullOrEmpty(contratoOrigem.TemplateTransferenciaParaClienteObservacaoDiario))
                {
                    var propriedadesEValores = ObterCamposDaTransferenciaParaClienteEValor(transferencia);

                    observacoesDiario = _todasAsTemplateDeString.ObterTemplateDaString(propriedadesEValores, contratoOrigem.TemplateTransferenciaParaClienteObservacaoDiario);
                }

                // All three document dates and the transfer date use DataDoPagamento when it has a
                // value and DataTransferencia otherwise. The partner code is the transfer's
                // client, but the partner name is the company account's name; a null name or
                // project becomes an empty string.
                var contaPagar = new ContaPagar
                                 {
                                     TipoDeObjeto = ContaPagarTipoEnum.ContaPagarCliente,
                                     DataDeLancamento = (transferencia.DataDoPagamento ?? transferencia.DataTransferencia),
                                     DataDoDocumento = (transferencia.DataDoPagamento ?? transferencia.DataTransferencia),
                                     DataDeVencimento = (transferencia.DataDoPagamento ?? transferencia.DataTransferencia),
                                     Transferencia = new ContaPagarTransferencia
                                     {
                                         ValorTotal = transferencia.ValorDaTransferencia,
                                         DataTransferencia = (transferencia.DataDoPagamento ?? transferencia.DataTransferencia),
                                         ContaContabil = contaBancariaDaEmpresa.ContaContabil
                                     },
                                     CodigoDoParceiro = transferencia.CodigoCliente,
                                     NomeDoParceiro = contaBancariaDaEmpresa.NomeDaConta ?? "",
                                     Projeto = contratoOrigem.Projeto ?? "",
                                     ObervacoesDoDiario = observacoesDiario,
                                     ItemDeFormulario = contratoOrigem.ItemDeFormularioPadrao
                                 };

                var parcelas = new List<ContaPagarParcela>();

                foreach (var parcela in transferencia.Parcelas)
                {
                    // Builds one payable line per transfer parcel, in parcel order.
                    var parcelaDaTransferencia = new ContaPagarParcela();

                    // Only a positive branch code sets the header branch. With several parcels the
                    // last positive one wins, and when every parcel has 0 the header branch is
                    // left as initialized.
                    if (parcela.CodigoDaFilial > 0)
                    {
                        contaPagar.CodigoDaFilial = parcela.CodigoDaFilial;
                    }

                    // Received-on-account parcels are referenced by their transaction id, which
                    // the reload at the top of the method supplies. Every other document type is
                    // referenced by its internal number.
                    parcelaDaTransferencia.DocumentoId = parcela.TipoDeDocumento == TiposDeDocumentosDaParcelaClienteEnum.RecebimentoPorConta
                                                             ? parcela.TransacaoId
                                                             : parcela.NumeroInterno;

                    parcelaDaTransferencia.TipoDocumentoId = parcela.CodigoDoTipoDeDocumento;
                    parcelaDaTransferencia.ParcelaId = parcela.NumeroDaParcela;
                    // Each line carries its own TotalAPagar, while the header total comes from the
                    // transfer's ValorDaTransferencia; the code does not check that the two agree.
                    parcelaDaTransferencia.ValorTotalDocumento = parcela.TotalAPagar;

                    parcelas.Add(parcelaDaTransferencia);
                }

                contaPagar.Parcelas = parcelas;

                // Per-transfer transaction: the payable insert and this transfer's event insert
                // commit together or not at all.
                using (var controleDeTransacoes = _controleDeTransacao.Crie())
                {
                    _todosOsContaPagarDoSap.Incluir(contaPagar);
                    // NumeroInterno is read back from contaPagar after Incluir, which is the step
                    // that gives it a value. This method changes CodigoTransferenciaSap only on
                    // the in-memory transfer and does not save the transfer row.
                    transferencia.CodigoTransferenciaSap = contaPagar.NumeroInterno;

                    // Only the current transfer's events are inserted, so each event is inserted
                    // once.
                    _todasOcorrenciasDoPagamento.Incluir(transferencia.Ocorrencias);
                    controleDeTransacoes.Complete();
                }
            }
        }

        /// <summary>
        /// Reloads client installments by the transfer's internal numbers. It then copies
        /// TrasancaoId and NumeroDaParcela onto each parcel, matching on both internal number and
        /// document type code. A null transfer or one without parcels returns without querying.
        /// </summary>
        private void PreencherNumeroTransacaoParcelas(TransferenciaParaCliente transferenciaParaCliente)
        {
            if (transferenciaParaCliente == null) return;
            if (!transferenciaParaCliente.Parcelas.Any()) return;

            var numeroDoDocumentos = transferenciaParaCliente.Parcelas.Select(c => c.NumeroInterno)
                                                              .ToList();

            // The shared filter receives this transfer's numbers just before the query and keeps
            // them after it.
            _filtroParcelasClientePorNumeroDoDocumentos.NumeroDoDocumentos = numeroDoDocumentos;

            var parcelasCliente = _todasAsParcelasClientes.ObterPor(_filtroParcelasClientePorNumeroDoDocumentos);

            transferenciaParaCliente.Parcelas.ForEach(p =>
                                                      {
                                                          // Each parcel must have a matching installment,
                                                          // since the FirstOrDefault result is read without a
                                                          // null check. The same lookup is run again below for
                                                          // the parcel number.
                                                          p.TransacaoId = parcelasCliente
                                                             .FirstOrDefault(pc => pc.NumeroInterno == p.NumeroInterno && p.CodigoDoTipoDeDocumento == pc.CodigoDoTipoDeDocumento)
                                                             .TrasancaoId;

                                                          p.NumeroDaParcela = parcelasCliente
                                                              .FirstOrDefault(pc => pc.NumeroInterno == p.NumeroInterno && p.CodigoDoTipoDeDocumento == pc.CodigoDoTipoDeDocumento)
                                                              .NumeroDaParcela;
                                                      });
        }

        /// <summary>
        /// Saves each transfer with its parcels in its own transaction and reports progress after
        /// each one. Afterwards one "generated" event per saved transfer is inserted in a single
        /// call. The optional callback receives the running count and a message and is skipped when
        /// null.
        /// </summary>
        public void GerarTransferenciaParaClientes(List<TransferenciaParaCliente> transferenciaParaClientes, Action<int, string> progresso = null)
        {
            // The counter starts at 0, so the first message reports 0 and the saved transfers
            // report 1, 2, 3 and so on.
            _contadorProgresso = 0;
            progresso?.Invoke(_contadorProgresso, $"[MeldeVel] Salvando as transferência para cliente aguarde...");
            var listaOcorrenciaPagamento = new List<OcorrenciasDoPagamento>();

            foreach (var transferencia in transferenciaParaClientes)
            {
                using (var controleDeTransacoes = _controleDeTransacao.Crie())
                {
                    // Must run before Incluir so the approval situation and payment type it may
                    // set are part of the inserted row; it costs one contract lookup per transfer.
                    AtualizarTransferenciaParaPendenteDeAprovacaoCasoNecessario(transferencia);
                    // The id returned by the insert goes to every parcel before the parcel insert,
                    // which links the parcels to the new transfer, and to transferencia.Id for the
                    // caller.
                    var transfId = _todasAsTransferenciaParaCliente.Incluir(transferencia);
                    transferencia.Parcelas.ForEach(c => c.TransferenciaId = transfId);
                    transferencia.Id = transfId;
                    _todasAsTransferenciaParaClienteParcela.Incluir(transferencia.Parcelas);
                    // Events are only collected here, keyed by the new id; none is written until
                    // the loop ends.
                    listaOcorrenciaPagamento.Add(new OcorrenciasDoPagamento
                                                 {
                                                     Origem = Convert.ToInt32(EnumOrigemOcorrenciaDoPagamento.GeracaoPagamento),
                                                     Ocorrencia = "Transferencia gerada pelo usuário",
                                                     UsuarioProcesso = _usuarioConectado.UserName,
                                                     DataProcesso = DateTime.Now,
                                                     ChaveTransferenciaCliente = transfId
                                                 });
                    // Incremented before Complete, so the message for a transfer is sent while its
                    // transaction is still open.
                    _contadorProgresso++;
                    progresso?.Invoke(_contadorProgresso, $"[MeldeVel] Transferência [{transfId}] salva");
                    controleDeTransacoes.Complete();
                }
            }

            // This insert runs outside the per-transfer scopes, so it is not part of any of those
            // transactions.
            _todasOcorrenciasDoPagamento.Incluir(listaOcorrenciaPagamento);
        }

        /// <summary>
        /// Loads the origin contract by code. When its approval type needs approval, the transfer
        /// is switched to AguardandoAprovacao with the client bank payment type, and its events are
        /// replaced by one approval event. Otherwise the transfer is left unchanged.
        /// </summary>
        private void AtualizarTransferenciaParaPendenteDeAprovacaoCasoNecessario(TransferenciaParaCliente transferencia)
        {
            var contratoOrigem = _servicoDoContrato.ObterPorCodigo(transferencia.ContratoOrigem);

            if (!ValidadeAprovacaoTransferencia(contratoOrigem.TiposDeAprovacoesEnum)) return;

            //Alterar Para Apropvacao
            transferencia.SituacaoEnum = BoletoSituacao.AguardandoAprovacao;
            // The payment type is stored as the int value of TipoDePagamentoBancoEnum.Cliente.
            transferencia.TipoDePagamentoBanco = TipoDePagamentoBancoEnum.Cliente.To<int>();
            // Clearing first drops any events already on the transfer. The new event has no
            // ChaveTransferenciaCliente because the transfer has no id yet at this point.
            transferencia.Ocorrencias.Clear();
            transferencia.Ocorrencias.Add(new OcorrenciasDoPagamento
                                          {
                                              Origem = Convert.ToInt32(EnumOrigemOcorrenciaDoPagamento.GeracaoPagamento),
                                              Ocorrencia = "Transferencia alterada para aguardando aprovação",
                                              UsuarioProcesso = _usuarioConectado.UserName,
                                              DataProcesso = DateTime.Now
                                          });
        }

        /// <summary>
        /// True only for Previsao and PrevisaoOrdem; any other approval type leaves the transfer in
        /// its generated state.
        /// </summary>
        private bool ValidadeAprovacaoTransferencia(TiposDeAprovacoesEnum tiposDeAprovacoesEnum) => (tiposDeAprovacoesEnum == TiposDeAprovacoesEnum.Previsao || tiposDeAprovacoesEnum == TiposDeAprovacoesEnum.PrevisaoOrdem);

        /// <summary>
        /// Turns the request into filter objects and queries the repository with all of them in one
        /// call. Display fields are filled only when the request's PreencherCombos flag is set.
        /// </summary>
        public List<TransferenciaParaCliente> ObterPor(FiltroTransferenciaParaCliente filtros)
        {
            var filtrosTransferenciaCliente = ObterFiltros(filtros);

            var transferenciaClientes = _todasAsTransferenciaParaCliente.ObterPor(filtrosTransferenciaCliente.ToArray());
            PreencherCombos(transferenciaClientes, filtros.PreencherCombos);
            return transferenciaClientes;
        }

        /// <summary>
        /// Fills the display text fields of each transfer from its enums, its origin contract, its
        /// bank payment form and its transfer type. It returns early for an empty list or when
        /// preencherCombos is false. The three lookup sets are loaded once for the whole list, not
        /// per transfer.
        /// </summary>
        public void PreencherCombos(List<TransferenciaParaCliente> transferenciaCliente, bool preencherCombos)
        {
            if (!transferenciaCliente.Any() || !preencherCombos) return;

            var codigosDoContratoDepagamento = transferenciaCliente.Select(c => c.ContratoOrigem).ToArray();

            var contratosOrigem = _servicoDoContrato.ObterPor(codigosDoContratoDepagamento);
            var todasFormaDePagamentoBanco = _todosOsTiposDeFormasDePagamentoBanco.ObterTodos();
            var tiposTransferencia = _todosTipoDeTransferencia.ObterTodos();

            transferenciaCliente.ForEach(transferencia =>
                                         {
                                             // A contract or transfer type that cannot be found
                                             // yields an empty display string instead of an
                                             // exception.
                                             var contratoOrigem = contratosOrigem.FirstOrDefault(c => c.Codigo == transferencia.ContratoOrigem);
                                             var formaPagenmantoBanco = todasFormaDePagamentoBanco.FirstOrDefault(c => c.Key == transferencia.FormaDePagamentoBanco);
                                             var tipoTransferencia = tiposTransferencia.FirstOrDefault(t => t.Codigo == transferencia.TipoDeTransfrencia);
                                             transferencia.SituacaoCombo = transferencia.SituacaoEnum.GetDescription();
                                             transferencia.StatusCombo = transferencia.StatusEnum.GetDescription();
                                             transferencia.ContratoOrigemCombo = contratoOrigem != null ? $"{contratoOrigem.Codigo} -  {contratoOrigem.DescricaoComContaEBanco}" : string.Empty;
                                             // When no key matches, FirstOrDefault over key/value
                                             // pairs returns a default pair whose Value is null,
                                             // which makes the display field empty.
                                             transferencia.TipoDePagamentoBancoCombo = formaPagenmantoBanco.Value == null ? string.Empty : $"{formaPagenmantoBanco.Value}";
                                             transferencia.TipoDeTransfrenciaCombo = tipoTransferencia == null ? string.Empty : $"{tipoTransferencia.Descricao}";
                                         });
        }

        /// <summary>
        /// Adds one filter per criterion present in the request, always in the same order. Criteria
        /// left empty add nothing, so a request with no criteria produces an empty filter list.
        /// </summary>
        private List<IFiltraTransferenciaParaCliente> ObterFiltros(FiltroTransferenciaParaCliente filtros)
        {
            var filtrosTransferenciaParaCliente = new List<IFiltraTransferenciaParaCliente>();

            // A text criterion counts as present only when it is neither null nor empty.
            if (!string.IsNullOrEmpty(filtros.CodigoCliente))
            {
                _filtraTransferenciaParaClientePorCodigoCliente.CodigoCliente = filtros.CodigoCliente;
                filtrosTransferenciaParaCliente.Add(_filtraTransferenciaParaClientePorCodigoCliente);
            }

            // List criteria such as status, situation, ids, contracts and protocols are applied
            // only when the list holds at least one element.
            if (filtros.ListaDeStatus.Any())
            {
                _filtraTransferenciaParaClientePorStatus.ListaDeStatus = filtros.ListaDeStatus;
                filtrosTransferenciaParaCliente.Add(_filtraTransferenciaParaClientePorStatus);
            }

            if (filtros.ListaDeSituacao.Any())
            {
                _filtraTransferenciaParaClientePorSituacao.ListaDeSituacao = filtros.ListaDeSituacao;
                filtrosTransferenciaParaCliente.Add(_filtraTransferenciaParaClientePorSituacao);
            }

            if (filtros.ListaDeIds.Any())
            {
                _filtraTransferenciaParaClientePorIds.ListaDeIds = filtros.ListaDeIds;
                filtrosTransferenciaParaCliente.Add(_filtraTransferenciaParaClientePorIds);
            }

            // Either date bound alone adds the filter. A bound left empty in this request is
            // cleared, not kept from a previous call on the shared filter.
            if (filtros.DataLancamentoAte.HasValue || filtros.DataLancamentoDe.HasValue)
            {
                _filtraTransferenciaParaClientePorDataDeLancamento.DataDeInicio = filtros.DataLancamentoDe;
                _filtraTransferenciaParaClientePorDataDeLancamento.DataDeTermino = filtros.DataLancamentoAte;
                filtrosTransferenciaParaCliente.Add(_filtraTransferenciaParaClientePorDataDeLancamento);
            }

            if (filtros.DataPagamentoDe.HasValue || filtros.DataPagamentoAte.HasValue)
            {
                _filtraTransferenciaParaClientePorDataPagamento.DataDeInicio = filtros.DataPagamentoDe;
                _filtraTransferenciaParaClientePorDataPagamento.DataDeTermino = filtros.DataPagamentoAte;
                filtrosTransferenciaParaCliente.Add(_filtraTransferenciaParaClientePorDataPagamento);
            }

            if (filtros.DataVencimentoDe.HasValue || filtros.DataVencimentoAte.HasValue)
            {
                _filtraTransferenciaParaClientePorVencimento.DataDeInicio = filtros.DataVencimentoDe;
                _filtraTransferenciaParaClientePorVencimento.DataDeTermino = filtros.DataVencimentoAte;
                filtrosTransferenciaParaCliente.Add(_filtraTransferenciaParaClientePorVencimento);
            }

            // Contract codes and payment protocols follow the same pattern: the shared filter
            // takes the request's list and joins the result only when that list is non-empty.
            if (filtros.ContratosCodigo.Any())
            {
                _filtraTransferenciaParaClientePorContrato.ContratosCodigo = filtros.ContratosCodigo;
                filtrosTransferenciaParaCliente.Add(_filtraTransferenciaParaClientePorContrato);
            }

            if (filtros.Protocolos.Any())
            {
                _filtraTransferenciaParaClientePorProtocoloPagamentoOnline.Protocolos = filtros.Protocolos;
                filtrosTransferenciaParaCliente.Add(_filtraTransferenciaParaClientePorProtocoloPagamentoOnline);
            }

            return filtrosTransferenciaParaCliente;
        }

        /// <summary>
        /// Deletes each transfer, its parcels and its events, using one transaction per transfer,
        /// so a failure on one transfer leaves the earlier deletions committed. Only the parcels
        /// and events present on the passed objects are removed; events are removed by their
        /// Codigo.
        /// </summary>
        public void Remover(List<TransferenciaParaCliente> transferenciaParaClientes)
        {
            foreach (var transferencia in transferenciaParaClientes)
            {
                using (var controleDeTransacoes = _controleDeTransacao.Crie())
                {
                    _todasAsTransferenciaParaCliente.RemoverPor(transferencia);
                    _todasAsTransferenciaParaClienteParcela.Remover(transferencia.Parcelas);
                    _todasOcorrenciasDoPagamento.Remover(transferencia.Ocorrencias.Select(c => c.Codigo).ToList());
                    controleDeTransacoes.Complete();
                }
            }
        }

        public List<TransferenciaParaClienteParcela> ObterTransferenciaClienteParcelasPor(int transferenciaId)
        {
            return _todasAsTransferenciaParaClienteParcela.ObterPor(transferenciaId);
        }

        /// <summary>
        /// Returns null when no transfer has this id; otherwise its parcels are loaded in a second
        /// query and attached.
        /// </summary>
        public TransferenciaParaCliente ObterTransferenciaParaClientePor(int transferenciaId)
        {
            var transferencia = _todasAsTransferenciaParaCliente.ObterPor(transferenciaId);
            if (transferencia == null) return null;
            transferencia.Parcelas = ObterTransferenciaClienteParcelasPor(transferencia.Id);
            return transferencia;
        }

        /// <summary>
        /// Same flow as the id overload, but the transfer is found by the given string; its parcels
        /// are still loaded by the transfer's Id.
        /// </summary>
        public TransferenciaParaCliente ObterTransferenciaParaClientePor(string numeroTransferencia)
        {
            var transferencia = _todasAsTransferenciaParaCliente.ObterPor(numeroTransferencia);
            if (transferencia == null) return null;
            transferencia.Parcelas = ObterTransferenciaClienteParcelasPor(transferencia.Id);
            return transferencia;
        }

        /// <summary>
        /// Builds unsaved transfer objects from client installments according to the given
        /// parameters. Item1 holds the transfers ready to be generated, and Item2 holds the
        /// rejected ones, each with an Observacao giving the reason.
        /// </summary>
        public Tuple<List<TransferenciaParaCliente>,
                     List<TransferenciaParaCliente>> ObterTransferenciaParaClienteDe(List<ParcelaCliente> parcelaClientes, ParametrosTransferenciaParaCliente parametrosTransferenciaParaCliente)
        {
            var listaTransferencia = new List<TransferenciaParaCliente>();
            var listaTransferenciaNaoGerada = new List<TransferenciaParaCliente>();

            // With RestringirFilial, keeps installments from the contract's own branch, from
            // branch 0 or from any branch listed on the contract. For example, a contract at
            // branch 2 listing branches 3 and 5 keeps installments at 0, 2, 3 and 5 and drops one
            // at 4.
            if (parametrosTransferenciaParaCliente.Contrato.RestringirFilial)
            {
                var filiaisContratoIds = parametrosTransferenciaParaCliente.Contrato.Filiais.Select(c => c.FilialId);
                parcelaClientes = parcelaClientes.Where(p => p.CodigoDaFilial == parametrosTransferenciaParaCliente.Contrato.CodigoDaFilial ||
                                                             p.CodigoDaFilial == 0 ||
                                                             filiaisContratoIds.Contains(p.CodigoDaFilial))
                                                 .ToList();
            }

            //Obtem As filiais do objeto parcela 
            var filiaisIds = parcelaClientes.GroupBy(x => x.CodigoDaFilial)
                .Select(x => x.Key).ToList();

            // The distinct branch codes of the remaining installments are used only here. The
            // result is empty unless the parameters ask to pay on each branch's default contract.
            var contratosPadroesDasFiliais = ObterContratosPadroesDasFiliais(filiaisIds, parametrosTransferenciaParaCliente.PagarNoContratoPadraoDaFilial);

            // Grouping by branch and client gives one transfer per pair; otherwise each
            // installment becomes a transfer of its own.
            if (parametrosTransferenciaParaCliente.AgrupaPorParceiro)
            {
                var parcelasPorGrupo = parcelaClientes.GroupBy(x => new { x.CodigoDaFilial, x.CodigoCliente })
                                                      .ToList();
                foreach (var parcelaGrupo in parcelasPorGrupo)
                {
                    AgrupamentoTransferenciaDeClienteParcela(parcelaGrupo.ToList(), listaTransferencia, listaTransferenciaNaoGerada, parametrosTransferenciaParaCliente, contratosPadroesDasFiliais);
                }
            }
            else
            {
                foreach (var parcela in parcelaClientes)
                {
                    AgrupamentoTransferenciaDeClienteParcela(new List<ParcelaCliente> { parcela }, listaTransferencia, listaTransferenciaNaoGerada, parametrosTransferenciaParaCliente, contratosPadroesDasFiliais);
                }
            }

            return new Tuple<List<TransferenciaParaCliente>, List<TransferenciaParaCliente>>(listaTransferencia, listaTransferenciaNaoGerada);
        }

        /// <summary>
        /// Builds one transfer per client in the given installments and files it in either the
        /// generated or the not-generated list. As called from ObterTransferenciaParaClienteDe,
        /// each list holds a single client, so the loop runs once per call.
        /// </summary>
        private void AgrupamentoTransferenciaDeClienteParcela(List<ParcelaCliente> parcelaClientes, List<TransferenciaParaCliente> listaTransferencia, List<TransferenciaParaCliente> listaTransferenciaNaoGerada, ParametrosTransferenciaParaCliente parametrosTransferenciaParaCliente, List<ContratoBancarioDePagamento> contratosPadroesDasFiliais = null)
        {
            foreach (var parcelasAgrupadas in parcelaClientes.GroupBy(c => c.CodigoCliente))
            {
                // The branch for the default contract lookup comes from the first installment of
                // the whole list, which is the group's branch when the caller grouped by branch
                // and client.
                var primeiraParcela = parcelaClientes.FirstOrDefault();
                // Partner accounts are sorted by ContaPadrao descending. The first one becomes the
                // account used for the PIX key, the same-bank check and the missing-account
                // rejection; an empty list leaves it null.
                var contaBancariaPadraoParceiro = _todasAsContasBancariasDoParceiro.ObterPor(parcelasAgrupadas.Key)
                                                                                   .OrderByDescending(c => c.ContaPadrao)
                                                                                   .ToList();
                // The contract from the parameters is used unless the branch default contract
                // option replaces it below.
                var contratoOrigem = parametrosTransferenciaParaCliente.Contrato;
                var parceiro = _todosOsParceiros.ObterPor(parcelasAgrupadas.Key);
                var contaBancariaPadrao = contaBancariaPadraoParceiro?.FirstOrDefault();

                if (parametrosTransferenciaParaCliente.PagarNoContratoPadraoDaFilial)
                {
                    var contratoPadraoDaFilial = contratosPadroesDasFiliais?.FirstOrDefault(x => x.CodigoDaFilial == primeiraParcela?.CodigoDaFilial);

                    // With no default contract for the branch, an empty contract object is used so
                    // the code below can read its properties. Its code then decides, in the final
                    // checks, whether the transfer is rejected.
                    if (contratoPadraoDaFilial == null)
                    {
                        contratoPadraoDaFilial = new ContratoBancarioDePagamento();
                    }

                    contratoOrigem = contratoPadraoDaFilial;

                }

                // Compares the partner account's bank code with the contract's; without a partner
                // account the left side is null.
                var mesmoBanco = contaBancariaPadrao?.CodigoDoBanco == contratoOrigem.CodigoDoBanco;

                // The same bank gives the client transfer type and client payment form; a
                // different bank gives TED to the same holder with the TED payment form.
                var tipoTransferencia = mesmoBanco ? TiposDeTransferenciaEnum.Cliente : TiposDeTransferenciaEnum.TedMesmoTitular;

                var tipoDeFormaDePagamentoBanco = mesmoBanco ? TiposDeFormaDePagamentoBancoEnum.Cliente : TiposDeFormaDePagamentoBancoEnum.TransferenciaTed;

                // The PIX option overrides both choices and keeps only the same-bank distinction,
                // choosing between same-bank and other-bank PIX.
                if (parametrosTransferenciaParaCliente.GerarTodosComoPix)
                {
                    tipoTransferencia = mesmoBanco ? TiposDeTransferenciaEnum.PixMesmoBanco : TiposDeTransferenciaEnum.PixOutroBanco;
                    tipoDeFormaDePagamentoBanco = mesmoBanco ? TiposDeFormaDePagamentoBancoEnum.PixMesmoBanco : TiposDeFormaDePagamentoBancoEnum.PixOutroBanco;
                }

                List<ParcelaCliente> parcelasParaGerar = parcelasAgrupadas.ToList();
                // The total is the signed sum of TotalAPagar, so credits offset debts.
                // Installments of 100 and -30 give 70 and can be generated; 50 and -80 give -30
                // and are rejected below.
                var valorTotalAPagarDaTransferencia = parcelasParaGerar.Sum(c => c.TotalAPagar);

                // Latest due date in the group, or today when the group is empty; it is used only
                // when paying on the due date.
                var vencimentoMaximo = parcelasParaGerar.OrderByDescending(x => x.DataVencimento).FirstOrDefault()?.DataVencimento ?? DateTime.Today;

                // On the branch default contract path, the TED/DOC purpose is reloaded for that
                // contract's bank and written into the shared parameters object. The new transfer
                // reads its Finalidade from that object just below.
                if (parametrosTransferenciaParaCliente.PagarNoContratoPadraoDaFilial)
                {
                    var configuracaoDeBanco = _todasAsConfiguracaoesDeBancos.ObterPor(contratoOrigem.CodigoDoBanco);
                    parametrosTransferenciaParaCliente.FinalidadeDocOuTed = _todasAsFinalidadesDeTedOuDoc.ObterPor(contratoOrigem.CodigoDoBanco, configuracaoDeBanco.FinalidadeDocOuTed);
                }

                // Transfer date and payment date both take the latest due date when
                // PagarNaDataDeVencimentoDaParcela is set, and the requested transfer date
                // otherwise. The amount in words stays empty for totals of zero or less, and the
                // entry date comes from the server clock.
                var transferencia = new TransferenciaParaCliente
                {
                    NomeCliente = parceiro.RazaoSocial,
                    CodigoCliente = parcelasAgrupadas.Key,
                    ContratoOrigem = contratoOrigem.Codigo,
                    DataTransferencia = parametrosTransferenciaParaCliente.PagarNaDataDeVencimentoDaParcela ? vencimentoMaximo : parametrosTransferenciaParaCliente.DataDaTransferencia,
                    ValorDaTransferencia = valorTotalAPagarDaTransferencia,
                    DataDoPagamento = parametrosTransferenciaParaCliente.PagarNaDataDeVencimentoDaParcela ? vencimentoMaximo : parametrosTransferenciaParaCliente.DataDaTransferencia,
                    TipoDeTransfrencia = (int)tipoTransferencia,
                    SituacaoEnum = BoletoSituacao.Gerado,
                    StatusEnum = BoletoStatus.Gerado,
                    ValorPorExtenso = valorTotalAPagarDaTransferencia <= 0 ? string.Empty : ValorEmExtenso.DecimalParaExtenso(valorTotalAPagarDaTransferencia),
                    DataLancamento = _dataDoServidor.DataAgora(),
                    Finalidade = parametrosTransferenciaParaCliente.FinalidadeDocOuTed.Codigo,
                    FormaDePagamentoBanco = Convert.ToInt32(tipoDeFormaDePagamentoBanco),
                    Usuario = _usuarioConectado.UserName,
                    ChavePix = contaBancariaPadrao?.ChavePix,
                    TipoChavePix = contaBancariaPadrao?.TipoChavePix ?? 0
                };

                // Parcels are attached before filing, so rejected transfers still carry their
                // installments.
                transferencia.Parcelas = ConverterParcelasDeClienteParaTransferenciaParaClienteParcelas(parcelasParaGerar);

                // Counted for every built transfer, whether it is accepted or rejected.
                _contadorProgresso++;
                // The checks run in order and only the first failing one applies: contract code
                // not positive, then total not positive, then no partner account. The first check
                // assigns Observacao; the later ones append their message with a -- prefix.
                if ((contratoOrigem?.Codigo ?? 0) <= 0)
                {
                    transferencia.Observacao = $"Não é possível provisionar pagamento para cliente [{parcelasAgrupadas.Key}] contrato bancaria não encontrato ou não configurado para filial";
                    listaTransferenciaNaoGerada.Add(transferencia);
                }
                else if (valorTotalAPagarDaTransferencia <= 0)
                {
                    transferencia.Observacao += $"--Não é possível provisionar pagamento para cliente [{parcelasAgrupadas.Key}] com saldo negativo";
                    listaTransferenciaNaoGerada.Add(transferencia);
                }
                else if (contaBancariaPadrao == null)
                {
                    transferencia.Observacao += $"--Não foi possível provisionar pagamento para cliente [{parcelasAgrupadas.Key}] , Não há Banco cadastrado nas Condições de Pagamento do Parceiro de Negócio";
                    listaTransferenciaNaoGerada.Add(transferencia);
                }
                else
                    listaTransferencia.Add(transferencia);
            }
        }

        /// <summary>
        /// Copies each installment into a new transfer parcel field by field, keeping the input
        /// order. ValorParcela receives TotalAPagar, the same value as TotalAPagar, and TransacaoId
        /// comes from TrasancaoId.
        /// </summary>
        private List<TransferenciaParaClienteParcela> ConverterParcelasDeClienteParaTransferenciaParaClienteParcelas(List<ParcelaCliente> parcelasParaGerar)
        {
            var parcelasParaTransferencia = new List<TransferenciaParaClienteParcela>();

            parcelasParaGerar.ForEach(parcela =>
                                      {
                                          parcelasParaTransferencia.Add(new TransferenciaParaClienteParcela
                                                                        {
                                                                            CodigoCliente = parcela.CodigoCliente,
                                                                            CodigoDaFilial = parcela.CodigoDaFilial,
                                                                            CodigoDoStatusDaParcela = parcela.CodigoDoStatusDaParcela,
                                                                            CodigoDoTipoDeDocumento = parcela.CodigoDoTipoDeDocumento,
                                                                            DataDocumento = parcela.DataDocumento,
                                                                            DataLancamento = parcela.DataLancamento,
                                                                            DataVencimento = parcela.DataVencimento,
                                                                            DescricaoTipoDeDocumento = parcela.DescricaoTipoDeDocumento,
                                                                            Moeda = parcela.Moeda,
                                                                            NomeCliente = parcela.NomeCliente,
                                                                            NumeroDaParcela = parcela.NumeroDaParcela,
                                                                            NumeroInterno = parcela.NumeroInterno,
                                                                            NumeroManual = parcela.NumeroManual,
                                                                            NumeroNota = parcela.NumeroNota,
                                                                            Observacao = parcela.Observacao,
                                                                            Projeto = parcela.Projeto,
                                                                            SaldoParcela = parcela.SaldoParcela,
                                                                            TaxaMoeda = parcela.TaxaMoeda,
                                                                            TotalAPagar = parcela.TotalAPagar,
                                                                            ValorParcela = parcela.TotalAPagar,
                                                                            NumeroDocumento = parcela.NumeroDocumento,
                                                                            TransacaoId = parcela.TrasancaoId,
                                                                            FilialDescricao = parcela.FilialCombo
                                                                        });
                                      });
            return parcelasParaTransferencia;
        }

        /// <summary>
        /// Returns the branch default contracts for the given branches, or an empty list when the
        /// option is off. With no branch ids it falls back to every contract flagged as a branch
        /// default.
        /// </summary>
        private List<ContratoBancarioDePagamento> ObterContratosPadroesDasFiliais(List<int> filiaisIds, bool pagarNoContratoPadraoDaFilial)
        {
            var contratosPadroesDasFiliais = new List<ContratoBancarioDePagamento>();

            if (!pagarNoContratoPadraoDaFilial) return contratosPadroesDasFiliais;

            // The shared branch filter is assigned even when the list is empty, in which case the
            // query below does not use it.
            _filtraContratoBancarioDePagamentoPorFilial.CodigoFilial = filiaisIds;

            contratosPadroesDasFiliais = filiaisIds.Any()
                                             ? _servicoDoContrato.ObterPor(new[] { _filtraContratoBancarioDePagamentoPorFilial }, true)
                                                                 .Where(x => x.ContratoPadraoDaFilial)
                                                                 .ToList()
                                             : _servicoDoContrato.ObterTodos().Where(x => x.ContratoPadraoDaFilial).ToList();
            return contratosPadroesDasFiliais;
        }

        public List<TransferenciaParaCliente> ObterTodasAsTransferenciaNaoCancelada()
        {
            return _todasAsTransferenciaParaCliente.ObterTransferenciaNaoCancelada();
        }

        /// <summary>
        /// Parcels for several transfers, loaded in one repository call.
        /// </summary>
        public List<TransferenciaParaClienteParcela> ObterTransferenciaClienteParcelasPor(List<int> transferenciaIds)
        {
            return _todasAsTransferenciaParaClienteParcela.ObterPor(transferenciaIds);
        }

        /// <summary>
        /// Cancels transfers whose situation is in the six cancellable situations and returns the
        /// others with an explanatory Observacao. Situation and status change on the passed objects
        /// before the transaction opens, so they stay changed in memory even if the transaction
        /// does not complete.
        /// </summary>
        public List<TransferenciaParaCliente> Cancelar(List<TransferenciaParaCliente> transferenciaParaClientes)
        {
            var situacaoParaCancelar = new List<BoletoSituacao>
                                       {
                                           BoletoSituacao.Gerado,
                                           BoletoSituacao.Remessa,
                                           BoletoSituacao.Rejeitado,
                                           BoletoSituacao.Agendado,
                                           BoletoSituacao.Liquidado,
                                           BoletoSituacao.AguardandoAprovacao
                                       };

            var listaOcorrenciaPagamento = new List<OcorrenciasDoPagamento>();
            // Two complementary partitions of the input. A transfer already Cancelado, or in any
            // situation outside the list, goes to transferenciaPorStatus and is returned with only
            // its Observacao changed.
            var transferenciaPorStatus = transferenciaParaClientes.Where(c => !situacaoParaCancelar.Contains(c.SituacaoEnum)).ToList();
            var transferenciasParaCancelar = transferenciaParaClientes.Where(c => situacaoParaCancelar.Contains(c.SituacaoEnum)).ToList();

            transferenciasParaCancelar.ForEach(c =>
                                               {
                                                   c.SituacaoEnum = BoletoSituacao.Cancelado;
                                                   c.StatusEnum = BoletoStatus.Cancelado;
                                                   listaOcorrenciaPagamento.Add(new OcorrenciasDoPagamento
                                                                                {
                                                                                    ChaveTransferenciaCliente = c.Id,
                                                                                    Origem = Convert.ToInt32(EnumOrigemOcorrenciaDoPagamento.CancelamentoPagamento),
                                                                                    Ocorrencia = "Transferencia cancelada pelo usuário",
                                                                                    UsuarioProcesso = _usuarioConectado.UserName,
                                                                                    DataProcesso = DateTime.Now
                                                                                });
                                               });

            using (var controleDeTransacoes = _controleDeTransacao.Crie())
            {
                // Within one transaction, the posted accounts-payable documents are reversed
                // first, and only for transfers with a positive CodigoTransferenciaSap; then the
                // new situations and the cancellation events are saved.
                CancelarContasAPagarCasoNecessario(transferenciasParaCancelar.Where(c => c.CodigoTransferenciaSap > 0).ToList());
                _todasAsTransferenciaParaCliente.Atualizar(transferenciasParaCancelar);
                _todasOcorrenciasDoPagamento.Incluir(listaOcorrenciaPagamento);
                controleDeTransacoes.Complete();
            }

            // Set after the transaction, so only the returned, non-cancelled transfers carry this
            // note.
            transferenciaPorStatus.ForEach(c => c.Observacao = "Transferência não cancelada motivo status diferênte de gerado");

            return transferenciaPorStatus;
        }

        /// <summary>
        /// Reverses the posted document of each transfer by passing a ContaPagar that carries only
        /// NumeroInterno; a null or non-positive CodigoTransferenciaSap is skipped here as well.
        /// </summary>
        private void CancelarContasAPagarCasoNecessario(List<TransferenciaParaCliente> transferenciaParaClientes)
        {
            transferenciaParaClientes.ForEach(transferencia =>
                                              {
                                                  if ((transferencia.CodigoTransferenciaSap?.To<decimal>() ?? 0) <= 0) return;
                                                  var contaPagar = new ContaPagar { NumeroInterno = transferencia.CodigoTransferenciaSap.To<int>() };
                                                  _todosOsContaPagarDoSap.Cancelar(contaPagar);
                                              });
        }

        public List<TransferenciaParaCliente> ObterPor(List<int> transferenciaIds)
        {
            return _todasAsTransferenciaParaCliente.ObterPor(transferenciaIds);
        }

        /// <summary>
        /// Field names and values of a transfer as produced by the repository; Baixar passes them
        /// to the journal note template.
        /// </summary>
        public Dictionary<string, object> ObterCamposDaTransferenciaParaClienteEValor(TransferenciaParaCliente transferencia)
        {
            return _todasAsTransferenciaParaCliente.ObterCamposDaTransferenciaParaClienteEValor(transferencia);
        }
    }
}
