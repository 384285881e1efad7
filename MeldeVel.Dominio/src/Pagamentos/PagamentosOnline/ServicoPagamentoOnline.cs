/*
 * Sends payments and queries their status through a bank's online payment API, and applies webhook
 * notifications to the stored records. Selections are grouped by contract, turned into
 * DocumentoPagamento objects and sent one at a time through the shared _pagamentoOnline client.
 * That client is reconfigured from the contract before every batch. Each returned situation then
 * drives a settle, cancel, reversal or occurrence-only update, each inside its own transaction.
 * Failures are gathered as PagamentoExcessao entries rather than thrown, except errors that abort
 * a whole batch. After each batch, a token the client refreshed is written back to the contract.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Filiais;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Pagamentos.Administracoes;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos.Filtros;
using MeldeVel.Dominio.Pagamentos.Administracoes.Ocorrencias;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasEntreConta;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasParaCliente;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasParaCliente.Filtros;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasEntreConta.Filtros;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Dominio.Pagamentos.Enums;
using MeldeVel.Dominio.Pagamentos.Parametros;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.Dominio.ParametroGerais.Certificados;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.Pagamento.OnlinePorApis;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using MeldeVel.Infra.Arquivos.WebHook;
using MeldeVel.Infra.Arquivos.WebHook.Enums;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.Dominio.Pagamentos.Administracoes.Transferencia;
using MeldeVel.Infra.Arquivos.Pagamento.Enums;

namespace MeldeVel.Dominio.Pagamentos.PagamentosOnline
{
    public partial class ServicoPagamentoOnline : IServicoPagamentoOnline
    {
        /// <summary>
        /// Single API client shared by every send, query and communication test on this instance.
        /// Its token, keys, parameter list, certificate and DocumentosPagamento list keep their
        /// values between calls. Because of that, every entry point sets all the fields it relies
        /// on before calling ProcessarNoWebService.
        /// </summary>
        private readonly IPagamentoOnline _pagamentoOnline;
        private readonly IServicoDoContrato _servicoDoContrato;
        private readonly IServicoApiDePagamentoOnline _servicoApiDePagamentoOnline;
        private readonly IServicoDeParceiro _servicoDeParceiro;
        private readonly IServicoDeFilial _servicoDeFilial;
        private readonly IServicoDePagamento _servicoDePagamento;
        private readonly IUsuarioConectado _usuarioConectado;
        private readonly ITodosOsPagamento _todosOsPagamento;
        private readonly IControleDeTransacao _controleDeTransacao;
        private readonly ITodasTransferenciaEntreConta _todasTransferenciaEntreConta;
        private readonly ITodasAsTransferenciaParaCliente _todasAsTransferenciaParaCliente;
        private readonly ITodasAsTransferenciaParaClienteParcela _todasAsTransferenciaParaClienteParcela;
        private readonly IServicoDeTransferenciaEntreConta _servicoDeTransferenciaEntreConta;
        private readonly IServicoDeTransferenciaParaCliente _servicoDeTransferenciaParaCliente;
        /// <summary>
        /// Webhook reader reused across calls. ConsultarWebHook clears its DocumentosWebHook list
        /// before each fetch, so messages from an earlier fetch are not applied again.
        /// </summary>
        private readonly IIntegracaoWebHook _integracaoWebHook;
        private readonly IServicoCertificado _servicoCertificado;
        /// <summary>
        /// General parameters, read once in the constructor, so later changes are not seen by this
        /// instance. The value may be null, and ObterSacado checks for that before reading
        /// UtilizarNomeDaFilial.
        /// </summary>
        private readonly Parametro _parametro;

        /// <summary>
        /// These two strings act both as a mode switch and as message text. ObterOperacao and
        /// ObterPagamentoExcessao compare against ProcessoEnvio to choose send versus query wording
        /// and operations. The same values are also embedded in the messages shown to the user.
        /// </summary>
        private const string ProcessoEnvio = "Envio";
        private const string ProcessoConsulta = "Consulta";

        public ServicoPagamentoOnline(IPagamentoOnline pagamentoOnline, 
            IServicoDoContrato servicoDoContrato, 
            IServicoApiDePagamentoOnline servicoApiDePagamentoOnline,
            IServicoDeParceiro servicoDeParceiro, IServicoDeFilial servicoDeFilial, ITodosOsParametros todosOsParametros,
            IServicoDePagamento servicoDePagamento, IUsuarioConectado usuarioConectado, ITodosOsPagamento todosOsPagamento,
            IControleDeTransacao controleDeTransacao, ITodasTransferenciaEntreConta todasTransferenciaEntreConta, ITodasAsTransferenciaParaCliente todasAsTransferenciaParaCliente,
            ITodasAsTransferenciaParaClienteParcela todasAsTransferenciaParaClienteParcela, IServicoDeTransferenciaEntreConta servicoDeTransferenciaEntreConta, 
            IServicoDeTransferenciaParaCliente servicoDeTransferenciaParaCliente, IIntegracaoWebHook integracaoWebHook,
            IServicoCertificado servicoCertificado)
        {
            _pagamentoOnline = pagamentoOnline;
            _servicoDoContrato = servicoDoContrato;
            _servicoApiDePagamentoOnline= servicoApiDePagamentoOnline;
            _servicoDeParceiro = servicoDeParceiro;
            _servicoDeFilial = servicoDeFilial;
            _servicoDePagamento = servicoDePagamento;
            _usuarioConectado = usuarioConectado;
            _todosOsPagamento = todosOsPagamento;
            _controleDeTransacao = controleDeTransacao;
            _todasTransferenciaEntreConta = todasTransferenciaEntreConta;
            _todasAsTransferenciaParaCliente = todasAsTransferenciaParaCliente;
            _todasAsTransferenciaParaClienteParcela = todasAsTransferenciaParaClienteParcela;
            _servicoDeTransferenciaEntreConta = servicoDeTransferenciaEntreConta;
            _servicoDeTransferenciaParaCliente = servicoDeTransferenciaParaCliente;
            _integracaoWebHook= integracaoWebHook;
            _servicoCertificado = servicoCertificado;
            // Parameters are loaded eagerly here rather than on each call, so every batch
            // processed by this instance uses the same snapshot.
            _parametro = todosOsParametros.Obter();
        }

        /// <summary>
        /// Public entry point for sending. Selections are grouped by ContratoOrigem and each group
        /// is checked: if the contract is missing or not enabled for API payment, the whole group
        /// becomes exceptions and the group is skipped. Otherwise the group's partners are loaded
        /// and the contract-level overload does the work. The returned list holds one entry per
        /// selection that was refused or failed; an empty list means every document went through.
        /// ehOrdemDePagmento also allows VinculadoOp selections, and barraProgresso receives
        /// (total, current, message).
        /// </summary>
        public List<PagamentoExcessao> EnviarPagamento (List<PagamentoSelecao> pagamentos, bool ehOrdemDePagmento = false,  Action<int, int, string> barraProgresso = null)
        {
            var pagamentosExcessao = new List<PagamentoExcessao>();

            try
            {
                // Contract lookup and partner loading happen once per group, not once per payment.
                // Each contract is therefore configured on the API client a single time per batch.
                var pagamentosPorContratos = pagamentos.GroupBy(x => x.ContratoOrigem);
                foreach (var pagamentosPorContrato in pagamentosPorContratos)
                {
                    var contrato = _servicoDoContrato.ObterPor(pagamentosPorContrato.Key, true);
                    if (contrato == null)
                    {
                        var mensagem = $"Contrato de Nº [{pagamentosPorContrato.Key}] não cadastrado";
                        var excessao = ObterPagamentoExcessao(pagamentosPorContrato.ToList(), ProcessoEnvio, false, mensagem);
                        pagamentosExcessao.AddRange(excessao);
                        continue;
                    }

                    if (!contrato.PagamentoOnlineApi)
                    {
                        var mensagem = $"Contrato [{contrato.Codigo} - {contrato.Descricao}] não configurado para pagamento online via API";
                        var excessao = ObterPagamentoExcessao(pagamentosPorContrato.ToList(), ProcessoEnvio, false, mensagem);
                        pagamentosExcessao.AddRange(excessao);
                        continue;
                    }


                    var pagamentosDoContrato = pagamentosPorContrato.ToList();
                    // Builds the distinct, non-empty partner codes for one bulk lookup. For
                    // example, codes A, A, empty and B give [A, B]. Partners are loaded with the
                    // address type the contract selects, which PreencherEndereco uses later.
                    var codigosParceiros = pagamentosDoContrato
                                                .Where(p => !string.IsNullOrEmpty(p.CardCode))
                                                .GroupBy(x => x.CardCode)
                                                .Select(x => x.Key)
                                                .ToList();

                    var parceiros = _servicoDeParceiro.ObterParceirosComEnderecoEDadosFiscais(contrato.TipoDeEnderecoEnum, codigosParceiros);

                    var excessaoPagamento = EnviarPagamento(pagamentosDoContrato, parceiros, contrato, ehOrdemDePagmento, barraProgresso);
                    pagamentosExcessao.AddRange(excessaoPagamento);
                }
            }
            catch (Exception ex)
            {
                // Any exception that escapes the per-document handling aborts the whole call, for
                // instance a missing or expired certificate. It is rethrown carrying only the
                // original message, and the exceptions already collected for earlier contracts are
                // not returned.
                throw new Exception($"{ex.Message}");
            }

            return pagamentosExcessao;
        }

        /// <summary>
        /// Sends one contract's selections. It filters them by situation, converts the allowed
        /// ones, configures the shared client from the contract, then sends each document alone and
        /// interprets its reply. After the loop it persists token data. The returned list merges
        /// refused, unconvertible and failed items.
        /// </summary>
        private List<PagamentoExcessao> EnviarPagamento(List<PagamentoSelecao> pagamentos, List<Parceiro> parceiros, 
                                                        ContratoBancarioDePagamento contrato, bool ehOrdemDePagmento = false, 
                                                        Action<int, int, string> barraProgresso = null)
        {
            // Only Gerado and Rejeitado documents may be sent, plus VinculadoOp for payment
            // orders. For example, a Liquidado selection is not sent; it becomes an exception with
            // the generated "situação não permitida para o Envio" text.
            var situacaoPermitida = new List<BoletoSituacao> { BoletoSituacao.Gerado , 
                                                               BoletoSituacao.Rejeitado};

            if (ehOrdemDePagmento)
                situacaoPermitida.Add(BoletoSituacao.VinculadoOp);

            var pagamentosExcessao = new List<PagamentoExcessao>();

            var pagemtosComStatusNaoPermitidos = pagamentos.Where(x => !situacaoPermitida.Contains(x.SituacaoEnum)).ToList();
            var pagamentosPermitidos = pagamentos.Where(x => situacaoPermitida.Contains(x.SituacaoEnum)).ToList();
            pagamentosExcessao.AddRange(ObterPagamentoExcessao(pagemtosComStatusNaoPermitidos, ProcessoEnvio, true, null));

            // Conversion failures are per item: they join the exception list, and only the
            // documents that were built successfully reach the loop below.
            var doscumentosPagmento = ConverPagamentoSelecaoEmDocumentoPagamento(pagamentosPermitidos, parceiros, contrato, ProcessoEnvio);
            var documentos = doscumentosPagmento.Item1;
            pagamentosExcessao.AddRange(doscumentosPagmento.Item2);

            // The API registration for the contract's VersaoApi supplies the bank code. It also
            // supplies the HabilitaCertificado and ExibirGravarValidadeToken flags that later
            // steps read.
            var apiRegistro = _servicoApiDePagamentoOnline.ObterPor(contrato.VersaoApi);
            // Credentials, endpoints, token validity and environment all come from the contract.
            // They must be set on the shared client before any document is processed, because the
            // previous contract's values are still there otherwise.
            _pagamentoOnline.Token = contrato.TokenApi;
            _pagamentoOnline.RefreshToken = contrato.RefreshTokenApi;
            _pagamentoOnline.BancoCodigo = apiRegistro.BancoCodigo;
            _pagamentoOnline.ChaveAutenticacao1 = contrato.ChaveAutenticacao1Api;
            _pagamentoOnline.ChaveAutenticacao2 = contrato.ChaveAutenticacao2Api;
            _pagamentoOnline.ChaveAutenticacao3 = contrato.ChaveAutenticacao3Api;
            _pagamentoOnline.CodigoApi = contrato.VersaoApi;
            _pagamentoOnline.ValidadeToken = contrato.ValidadeTokenApi.To<DateTime>();
            _pagamentoOnline.WsUriRegistro = contrato.UrlProcessoApi;
            _pagamentoOnline.WsUriToken = contrato.UrlTokenApi;
            _pagamentoOnline.TipoDeAmbiente = (EnumTipoAmbienteProcessoApi)contrato.TipoAmbienteApi;
            _pagamentoOnline.LayoutCodigo = contrato.CodigoDoLayoutDaRemessa;
            // The order matters. PreencherParametroApiCasoNecessario clears the parameter list and
            // reloads the contract's entries, and then the certificate entries are appended.
            // Swapping the two calls would wipe the certificate parameters.
            PreencherParametroApiCasoNecessario(contrato);
            PreencherCertificadoSeNecessario(contrato, apiRegistro, _pagamentoOnline);

            // The counter is 1-based and shared with the reply handling. With three documents the
            // callback sees (3,1,…), (3,2,…), (3,3,…), once while sending and once while
            // processing each reply.
            int progressoContador = 0;
            int doscumentosCount = documentos.Count();

            foreach (var documento in documentos)
            {
                progressoContador++;
                if (barraProgresso != null)
                    barraProgresso(doscumentosCount, progressoContador, $"Aguarde....Enviando o Pagamento [{documento.TipoPagamento.GetDescription()}] do contrato [{contrato.Codigo} - {contrato.Descricao}]");
                // The sequential is raised before the send, so a failed attempt still consumes a
                // number. The finally block persists it after every document. Example: a contract
                // at 41 sending two documents stores 42 and then 43.
                contrato.SequencialPagamentoOnline += 1;
                documento.SequencialPagamentoOnline = contrato.SequencialPagamentoOnline;
                try
                {
                    // Emptying the list before each call lets index 0 afterwards be the reply for
                    // this one document. If the client leaves the list empty, the indexing throws
                    // and the catch below records the failure for this document.
                    _pagamentoOnline.DocumentosPagamento.Clear();

                    var operacao = ObterOperacao(documento, ProcessoEnvio);
                    _pagamentoOnline.ProcessarNoWebService(new List<IDocumento> { documento }, operacao);
                    var doc = _pagamentoOnline.DocumentosPagamento[0];
                    var excessao = ProcessarRetornoPagamentoOnline(doc, ProcessoEnvio, contrato, barraProgresso, progressoContador, doscumentosCount, ehOrdemDePagmento);
                    pagamentosExcessao.AddRange(excessao);
                }
                catch (Exception ex)
                {
                    // DocumentoOrigem holds the PagamentoSelecao the document was built from, so a
                    // failed send is reported against that selection.
                    var excessao = ObterPagamentoExcessao(new List<PagamentoSelecao> { (PagamentoSelecao)documento.DocumentoOrigem }, ProcessoEnvio, false, ex.Message);
                    pagamentosExcessao.AddRange(excessao);
                }
                finally
                {
                    AtualizaContratoSequencialApi(contrato);
                }
            }

            // This runs once per batch, after all documents, so a token the client refreshed
            // mid-batch is saved only here.
            AtualizaContratoDadosApi(contrato, apiRegistro);
            return pagamentosExcessao;
        }

        /// <summary>
        /// Persists only the sequential counter. It is called after each document so the stored
        /// number stays ahead of the numbers already used.
        /// </summary>
        private void AtualizaContratoSequencialApi(ContratoBancarioDePagamento contrato)
        {
            _servicoDoContrato.AtualizarSequencialPagamentoOnline(contrato);
        }

        private void PreencherParametroApiCasoNecessario(ContratoBancarioDePagamento contrato)
        {
            // The list on the shared API object is emptied first, so a contract without API
            // parameters does not reuse the entries of an earlier contract.
            _pagamentoOnline.ParametrosApi?.Clear();
            // A contract without parameters leaves the client's list empty, or null if it was
            // never created. Any() requires contrato.ParametrosApi to be non-null.
            if (!contrato.ParametrosApi.Any()) return;

            if (_pagamentoOnline.ParametrosApi == null)
                _pagamentoOnline.ParametrosApi = new List<IParametroApi>();

            _pagamentoOnline.ParametrosApi.Clear();
            // Each entry is copied into a new ParametroApi, so later additions to the client's
            // list, such as certificate data, do not touch the contract's own list.
            contrato.ParametrosApi.ForEach(p => _pagamentoOnline.ParametrosApi.Add(new ParametroApi
            {
                Nome = p.Nome,
                Valor = p.Valor,
            }));
        }

        /// <summary>
        /// Writes back what the client may have changed during the batch, but only for APIs flagged
        /// ExibirGravarValidadeToken. When the token differs, the token, its validity and the
        /// refresh token are copied together. Key 3 is copied on its own. The contract is saved
        /// whenever the flag is set, even if nothing changed.
        /// </summary>
        private void AtualizaContratoDadosApi(ContratoBancarioDePagamento contrato, IPagamentoOnlineApi apiRegistro)
        {
            if (!apiRegistro.ExibirGravarValidadeToken) return;
            
            if(contrato.TokenApi != _pagamentoOnline.Token)
            {
                contrato.TokenApi = _pagamentoOnline.Token;
                contrato.ValidadeTokenApi = _pagamentoOnline.ValidadeToken;
                contrato.RefreshTokenApi = _pagamentoOnline.RefreshToken;
            }

            if (contrato.ChaveAutenticacao3Api != _pagamentoOnline.ChaveAutenticacao3)
                contrato.ChaveAutenticacao3Api = _pagamentoOnline.ChaveAutenticacao3;

            _servicoDoContrato.AtualizarDadosApi(contrato);
        }

        /// <summary>
        /// Chooses the web service operation from the payment type and the mode. Pix types use the
        /// Pix transfer operations, and the other listed types use the generic payment operations.
        /// For example, PixQrCode in Consulta gives PesquisarTransferenciaEntreContaPorPix, and
        /// Boleto in Envio gives EnviarPagamento. Any other type gives Nenhuma. The mode test is
        /// exact string equality with ProcessoEnvio.
        /// </summary>
        private EnumTipoProcessoWebService ObterOperacao(DocumentoPagamento pagamento, string processo)
        {
            switch (pagamento.TipoPagamento)
            {
                case EnumTipoPagamentoOnline.PixTransferencia:
                case EnumTipoPagamentoOnline.PixQrCode:
                    return ProcessoEnvio == processo ? EnumTipoProcessoWebService.EnviarTransferenciaEntreContaPorPix : EnumTipoProcessoWebService.PesquisarTransferenciaEntreContaPorPix;
                case EnumTipoPagamentoOnline.Boleto:
                case EnumTipoPagamentoOnline.BoletoDeArrecadacao:
                case EnumTipoPagamentoOnline.TributoSemCodigoDeBarras:
                case EnumTipoPagamentoOnline.TransferenciaParaCliente:
                case EnumTipoPagamentoOnline.TransferenciaEntreContas:
                    return ProcessoEnvio == processo ? EnumTipoProcessoWebService.EnviarPagamento : EnumTipoProcessoWebService.PesquisarPagamento;
                default:
                    return EnumTipoProcessoWebService.Nenhuma;
            }
        }

        /// <summary>
        /// Interprets one reply by its returned SituacaoPagamento. In each recognized case, the
        /// request and response JSON are first copied onto the originating selection. The current
        /// Situacao is then checked against a list, and the method either returns a single
        /// exception or hands off to a settle, cancel/reverse or occurrence handler. Replies that
        /// fall out of the switch take the generic path after it: an exception is built from the
        /// error texts and an occurrence is recorded without changing the situation.
        /// </summary>
        private List<PagamentoExcessao> ProcessarRetornoPagamentoOnline(
            DocumentoPagamento documentoPagamento, string processo, ContratoBancarioDePagamento contrato,
            Action<int, int, string> barraProgresso, int progressoContador, int total, bool ehOrdemDePagamento = false)
        {
            // Produces " no Envio" for sending and " na Consulta" otherwise, with a leading space.
            // It becomes both the process description stored in occurrences and part of the error
            // messages.
            var tarefa = string.Equals(processo, ProcessoEnvio, StringComparison.CurrentCultureIgnoreCase) ? $" no {processo}" : $" na {processo}";

            if (barraProgresso != null) barraProgresso(total, progressoContador, $"Aguarde....Processando o retorno Pagamento [{documentoPagamento.TipoPagamento.GetDescription()}] do contrato [{contrato.Codigo} - {contrato.Descricao}]");

            // Integer situations, to compare directly with the reply's int Situacao. Only the
            // PagamentoEstorno case uses this list.
            var situacoesPermitidasDeEnviados = new List<int> {
                BoletoSituacao.Gerado.To<int>(),
                BoletoSituacao.Agendado.To<int>(),
                BoletoSituacao.VinculadoOp.To<int>(),
                BoletoSituacao.Rejeitado.To<int>()
            };

            PagamentoSelecao documentoPagmento;
            switch (documentoPagamento.SituacaoPagamento)
            {
                // A reversal reply is applied only when the document was still Gerado, Agendado,
                // VinculadoOp or Rejeitado. Any other situation breaks out to the generic error
                // path. The new situation is the reply value converted to BoletoSituacao by
                // numeric cast.
                case SituacaoDaOcorrenciaEnum.PagamentoEstorno:
                    if (!situacoesPermitidasDeEnviados.Contains(documentoPagamento.Situacao))
                        break;

                    documentoPagmento = (PagamentoSelecao)documentoPagamento.DocumentoOrigem;
                    documentoPagmento.JsonEnviadoNaApi = documentoPagamento.JsonEnviadoNaApi;
                    documentoPagmento.JsonRetornoApi = documentoPagamento.JsonRetornoApi;
                    return GerarOcorrenciaEAtualizarSeNecessario(documentoPagamento, documentoPagmento, (BoletoSituacao)documentoPagamento.SituacaoPagamento, tarefa, true);

                // A settled reply is refused for documents already Liquidado, Estorno,
                // AguardandoAprovacao or Cancelado. Anything else is settled by
                // BaixarEAtualizarSeNecessario.
                case SituacaoDaOcorrenciaEnum.PagamentoButxado:

                    documentoPagmento = (PagamentoSelecao)documentoPagamento.DocumentoOrigem;
                    documentoPagmento.JsonEnviadoNaApi = documentoPagamento.JsonEnviadoNaApi;
                    documentoPagmento.JsonRetornoApi = documentoPagamento.JsonRetornoApi;
                    
                    var situacoesNaoPermitidaBaixar = new List<BoletoSituacao> { BoletoSituacao.Liquidado, BoletoSituacao.Estorno, BoletoSituacao.AguardandoAprovacao, BoletoSituacao.Cancelado };
                    if (situacoesNaoPermitidaBaixar.Contains((BoletoSituacao)documentoPagamento.Situacao))
                    {
                        var mensagem = $"Erro: [Pagamento com situação {((BoletoSituacao)documentoPagamento.Situacao).GetDescription()} não pode ser Liquidado], n{tarefa.Trim()} de pagamento Online por API";
                        return ObterPagamentoExcessao(new List<PagamentoSelecao> { documentoPagmento }, tarefa, false, mensagem);
                    }

                    return BaixarEAtualizarSeNecessario(documentoPagamento, documentoPagmento, tarefa, contrato);

                // A cancellation is refused only when the document is already Liquidado or
                // Cancelado. Otherwise it goes to the cancel/reverse handler with ehCancelamento
                // true, which performs a single Gerado to Cancelado step.
                case SituacaoDaOcorrenciaEnum.PagamentoCancelado:

                    documentoPagmento = (PagamentoSelecao)documentoPagamento.DocumentoOrigem;
                    documentoPagmento.JsonEnviadoNaApi = documentoPagamento.JsonEnviadoNaApi;
                    documentoPagmento.JsonRetornoApi = documentoPagamento.JsonRetornoApi;
                    var situacoesNaoPermitidaCancelar = new List<BoletoSituacao> { BoletoSituacao.Liquidado , BoletoSituacao.Cancelado  };
                    if (situacoesNaoPermitidaCancelar.Contains((BoletoSituacao)documentoPagamento.Situacao)) 
                    {
                        var mensagem = $"Erro: [Pagamento com situação {((BoletoSituacao)documentoPagamento.Situacao).GetDescription()} não pode ser Cancelado],  n{tarefa.Trim()} de pagamento Online por API";
                        return ObterPagamentoExcessao(new List<PagamentoSelecao> { documentoPagmento }, tarefa, false, mensagem);
                    }

                    return CancelarOuEstornarEAtualizarSeNecessario(documentoPagamento, documentoPagmento, tarefa, contrato, true);

                // For this reply, the exception is returned whenever the current situation is
                // anything other than Liquidado or Estorno. Only those two situations continue to
                // the handler with ehCancelamento false, which performs the two-step reversal.
                case SituacaoDaOcorrenciaEnum.PagamentoManutencaoEstorno:

                    documentoPagmento = (PagamentoSelecao)documentoPagamento.DocumentoOrigem;
                    documentoPagmento.JsonEnviadoNaApi = documentoPagamento.JsonEnviadoNaApi;
                    documentoPagmento.JsonRetornoApi = documentoPagamento.JsonRetornoApi;
                    
                    var situacoesNaoPermitidaEstorno = new List<BoletoSituacao> { BoletoSituacao.Liquidado, 
                                                                                  BoletoSituacao.Estorno};
                    if (!situacoesNaoPermitidaEstorno.Contains((BoletoSituacao)documentoPagamento.Situacao))
                    {
                        var mensagem = $"Erro: [Pagamento com situação {((BoletoSituacao)documentoPagamento.Situacao).GetDescription()} não pode ser Estornado],  n{tarefa.Trim()} de pagamento Online por API";
                        return ObterPagamentoExcessao(new List<PagamentoSelecao> { documentoPagmento }, tarefa, false, mensagem);
                    }

                    return CancelarOuEstornarEAtualizarSeNecessario(documentoPagamento, documentoPagmento, tarefa, contrato);

                // An error reply on a document that is not Liquidado, Cancelado,
                // AguardandoAprovacao or Estorno is recorded as an occurrence, and the situation
                // is updated to the returned one. No exception is returned for it, so the caller
                // sees the error only through the stored situation. A null response JSON is stored
                // as an empty string.
                case SituacaoDaOcorrenciaEnum.PagamentoErro:

                    documentoPagmento = (PagamentoSelecao)documentoPagamento.DocumentoOrigem;
                    documentoPagmento.JsonEnviadoNaApi = documentoPagamento.JsonEnviadoNaApi;
                    documentoPagmento.JsonRetornoApi = (documentoPagamento.JsonRetornoApi ?? string.Empty);
                    var situacoesNaoPermitidaRejeitar = new List<BoletoSituacao> { BoletoSituacao.Liquidado,
                                                                                   BoletoSituacao.Cancelado,
                                                                                   BoletoSituacao.AguardandoAprovacao,
                                                                                   BoletoSituacao.Estorno, };
                    if (situacoesNaoPermitidaRejeitar.Contains((BoletoSituacao)documentoPagamento.Situacao))
                    {
                        var mensagem = $"Erro: [Pagamento com situação {((BoletoSituacao)documentoPagamento.Situacao).GetDescription()} não pode ser Rejeitado], {tarefa.Trim()} de pagamento Online por API";
                        return ObterPagamentoExcessao(new List<PagamentoSelecao> { documentoPagmento }, tarefa, false, mensagem);
                    }

                    return GerarOcorrenciaEAtualizarSeNecessario(documentoPagamento, documentoPagmento, (BoletoSituacao)documentoPagamento.SituacaoPagamento, tarefa, true);
            }

            // Generic path, reached for reply situations without a case and for reversals on
            // documents outside the allowed list.
            documentoPagmento = (PagamentoSelecao)documentoPagamento.DocumentoOrigem;
            documentoPagmento.JsonEnviadoNaApi = documentoPagamento.JsonEnviadoNaApi;
            documentoPagmento.JsonRetornoApi = documentoPagamento.JsonRetornoApi;

            // The reply's own message is appended to its error list. This mutates the returned
            // document, and the same list also feeds the motives text in
            // GerarOcorrenciaEAtualizarSeNecessario.
            if (!string.IsNullOrEmpty(documentoPagamento.MensagemPagamento))
                documentoPagamento.ErrosPagamento.Add(documentoPagamento.MensagemPagamento);

            // Errors are trimmed and joined with commas. For example, [" saldo ", "conta"] gives
            // "Erro: [saldo,conta] no Envio de Pagamento Online por API". The text is cut to at
            // most 1000 characters.
            var erros = string.Join(",", documentoPagamento.ErrosPagamento.Select(x => x.Trim()));
            var mensagemErroPagamento = $"Erro: [{erros}] {tarefa.Trim()} de Pagamento Online por API".MaxLength(1000);
            var excessao = ObterPagamentoExcessao(new List<PagamentoSelecao> { documentoPagmento }, tarefa, false, mensagemErroPagamento);

            documentoPagmento = (PagamentoSelecao)documentoPagamento.DocumentoOrigem;
            documentoPagmento.JsonEnviadoNaApi = documentoPagamento.JsonEnviadoNaApi;
            documentoPagmento.JsonRetornoApi = documentoPagamento.JsonRetornoApi;

            // The selection keeps its own situation, and ehParaAtualizar is false, so only an
            // occurrence is written. The list returned by that call is discarded, so the exception
            // built above is what the caller receives.
            var situacao = documentoPagmento.SituacaoEnum;
            GerarOcorrenciaEAtualizarSeNecessario(documentoPagamento, documentoPagmento, situacao, tarefa);
            return excessao;
        }

        /// <summary>
        /// Applies a cancellation or reversal inside one transaction. For a bank slip it records
        /// the occurrence, runs the settlement transitions, then reloads the Pagamento to set its
        /// situation, status and protocol data. For either kind of transfer it only returns an
        /// exception naming the returned situation. When the selection has no origin, nothing
        /// happens and an empty list is returned. Any exception skips Complete and becomes one
        /// exception for the selection.
        /// </summary>
        private List<PagamentoExcessao> CancelarOuEstornarEAtualizarSeNecessario(DocumentoPagamento documentoPagamento, PagamentoSelecao pagamentoSelecao, string processoDescricao, ContratoBancarioDePagamento contrato, bool ehCancelamento = false)
        {
            var excecaoPagamento = new List<PagamentoExcessao>();
            try
            {
                var ocorrencia = $"[{documentoPagamento.SituacaoPagamento.GetDescription()}], {processoDescricao} de pagamento online por API";
                using (var transacao = _controleDeTransacao.Crie())
                {
                    // The null-conditional yields a null int when there is no slip origin, and
                    // null > 0 is false, so the code moves on to the transfer checks. The other
                    // origin tests rely on the same rule.
                    if (pagamentoSelecao.BoletoOrigem?.BoeKey > 0)
                    {
                        var boleto = PreencherOcorrencia(pagamentoSelecao.BoletoOrigem, ocorrencia, pagamentoSelecao.JsonEnviadoNaApi, pagamentoSelecao.JsonRetornoApi);
                        // A cancellation is one transition, Gerado to Cancelado. A reversal first
                        // takes the slip from Pago back to Gerado and then applies the same Gerado
                        // to Cancelado transition.
                        if (ehCancelamento)
                        {
                            _servicoDePagamento.ProcessarBoletoPagamento(contrato, boleto, documentoPagamento.DataPagamento, StatusDasTransacaosDeBaixa.Gerado, StatusDasTransacaosDeBaixa.Cancelado);
                        }
                        else
                        {
                            _servicoDePagamento.ProcessarBoletoPagamento(contrato, boleto, documentoPagamento.DataPagamento, StatusDasTransacaosDeBaixa.Pago, StatusDasTransacaosDeBaixa.Gerado);
                            _servicoDePagamento.ProcessarBoletoPagamento(contrato, boleto, documentoPagamento.DataPagamento, StatusDasTransacaosDeBaixa.Gerado, StatusDasTransacaosDeBaixa.Cancelado);
                        }
                       
                        // The occurrence attached by PreencherOcorrencia is saved here, inside the
                        // same transaction as the transitions above.
                        _servicoDePagamento.IncluirOcorreciaNoPagamento(new List<Boleto> { boleto });

                        var pagamento = _todosOsPagamento.ObterPor(boleto.BoeKey);
                        // The stored payment is reloaded by BoeKey so the update works on current
                        // data. Its situation is the reply value cast numerically, and
                        // PreencherStatusPagamento derives the matching status.
                        pagamento.BoletoSituacao = (BoletoSituacao)documentoPagamento.SituacaoPagamento;
                        PreencherStatusPagamento(pagamento);

                        // Protocol data is overwritten only when the reply carries a protocol. The
                        // authentication falls back to the protocol when the reply has none.
                        if (!string.IsNullOrEmpty(documentoPagamento.ProtocoloPagamentoOnline))
                        {
                            pagamento.ProtocoloPagamentoOnline = documentoPagamento.ProtocoloPagamentoOnline;
                            pagamento.AutenticacaoPagamento = !string.IsNullOrEmpty(documentoPagamento.AutenticacaoPagamento) ? 
                                                                     documentoPagamento.AutenticacaoPagamento :  
                                                                     documentoPagamento.ProtocoloPagamentoOnline;
                        }

                        // Uses the situation-and-authorization update, whereas the settle path
                        // uses the full Atualizar.
                        _todosOsPagamento.AtualizacaoSituacaoEAutorizacaoPagamento(new List<Pagamento> { pagamento });
                        transacao.Complete();
                        return excecaoPagamento;
                    }
                    else if (pagamentoSelecao.TransferenciaOrigem?.Id > 0)
                    {
                        var mensagem = $"Transferencia entra contas retornando com situação {((BoletoSituacao)documentoPagamento.Situacao).GetDescription()} não permitida! N{processoDescricao.Trim()} de pagamento Online por API";
                        excecaoPagamento = ObterPagamentoExcessao(new List<PagamentoSelecao> { pagamentoSelecao }, processoDescricao, false, mensagem);
                        transacao.Complete();
                        return excecaoPagamento;
                    }
                    else if (pagamentoSelecao.TransferenciaClienteOrigem?.Id > 0)
                    {
                        var mensagem = $"Transferencia para cliente retornando com situação {((BoletoSituacao)documentoPagamento.Situacao).GetDescription()} não permitida! N{processoDescricao.Trim()} de pagamento Online por API";
                        excecaoPagamento = ObterPagamentoExcessao(new List<PagamentoSelecao> { pagamentoSelecao }, processoDescricao, false, mensagem);
                        transacao.Complete();
                        return excecaoPagamento;
                    }
                    transacao.Complete();
                    return excecaoPagamento;
                }
            }
            catch(Exception ex)
            {
                excecaoPagamento = ObterPagamentoExcessao(new List<PagamentoSelecao> { pagamentoSelecao }, processoDescricao, false, ex.Message);
            }

            return excecaoPagamento;
        }

        /// <summary>
        /// Derives Status from the situation: Cancelado gives Cancelado, Liquidado gives Pago, and
        /// every other situation, Estorno included, gives Gerado.
        /// </summary>
        private static void PreencherStatusPagamento(Pagamento pagamento)
        {
            switch (pagamento.BoletoSituacao)
            {
                case BoletoSituacao.Cancelado:
                    pagamento.Status = BoletoStatus.Cancelado;
                    break;
                case BoletoSituacao.Liquidado:
                    pagamento.Status = BoletoStatus.Pago;
                    break;
                default:
                    pagamento.Status = BoletoStatus.Gerado;
                    break;
            }
        }

        /// <summary>
        /// Settles the origin of one selection. First the protocol is stored and the origin marked
        /// Agendado, outside the transaction that follows. Then, in one transaction, the settlement
        /// is applied to the slip, the transfer between accounts or the transfer to a client,
        /// whichever is present first. Failures become a single exception for the selection.
        /// </summary>
        private List<PagamentoExcessao> BaixarEAtualizarSeNecessario(DocumentoPagamento documentoPagamento, PagamentoSelecao pagamentoSelecao, string processoDescricao, ContratoBancarioDePagamento contrato)
        {
            var excecaoPagamento = new List<PagamentoExcessao>();
            try
            {
                var ocorrencia = $"[{documentoPagamento.SituacaoPagamento.GetDescription()}], {processoDescricao} de pagamento online por API";
                AtualizarProtocoloDePagamentoNaPrevisaoCasoNecessario(pagamentoSelecao, documentoPagamento, processoDescricao);
                using (var transacao = _controleDeTransacao.Crie())
                {
                    if (pagamentoSelecao.BoletoOrigem?.BoeKey > 0)
                    {
                        var boleto = PreencherOcorrencia(pagamentoSelecao.BoletoOrigem, ocorrencia, pagamentoSelecao.JsonEnviadoNaApi, pagamentoSelecao.JsonRetornoApi);
                        // The settlement date is the slip's payment date, or its due date when
                        // that is empty. It is replaced by the reply's date only when the reply's
                        // date is later. Example: due on the 10th and paid on the 12th gives the
                        // 12th; a reply saying the 8th keeps the 10th.
                        var dataPagamentoTratada = boleto.DataPagamento ?? boleto.DueDate;
                        if (documentoPagamento.DataPagamento.To<DateTime>().Date > dataPagamentoTratada .Date)
                            dataPagamentoTratada = documentoPagamento.DataPagamento;                        

                        // Moves the slip from Gerado to Pago. ContaPagarId is read from the same
                        // boleto object right after this call.
                        _servicoDePagamento.ProcessarBoletoPagamento(contrato, boleto, dataPagamentoTratada, StatusDasTransacaosDeBaixa.Gerado, StatusDasTransacaosDeBaixa.Pago);
                        _servicoDePagamento.IncluirOcorreciaNoPagamento(new List<Boleto> { boleto });
                        var pagamento = _todosOsPagamento.ObterPor(boleto.BoeKey);
                        pagamento.BoletoSituacao = (BoletoSituacao)documentoPagamento.SituacaoPagamento;
                        pagamento.ContaPagarId = boleto.ContaPagarId;
                        PreencherStatusPagamento(pagamento);

                        if (!string.IsNullOrEmpty(documentoPagamento.ProtocoloPagamentoOnline))
                        {
                            pagamento.ProtocoloPagamentoOnline = documentoPagamento.ProtocoloPagamentoOnline;
                            pagamento.AutenticacaoPagamento = !string.IsNullOrEmpty(documentoPagamento.AutenticacaoPagamento) ?
                                                                    documentoPagamento.AutenticacaoPagamento :
                                                                    documentoPagamento.ProtocoloPagamentoOnline;
                            // The creation date is taken only together with a returned protocol,
                            // as in the other handlers.
                            pagamento.DataCriacaoPagamento = documentoPagamento.DataCriacaoPagamento;
                        }

                        _todosOsPagamento.Atualizar(new List<Pagamento> { pagamento });
                        transacao.Complete();
                        return excecaoPagamento;
                    }
                    else if (pagamentoSelecao.TransferenciaOrigem?.Id > 0)
                    {
                        // The transfer is reloaded from the repository by id instead of using the
                        // selection's copy, so the settlement works on stored data. Baixar runs
                        // before status and situation are set on the object that is then saved.
                        var transferenciaEntreConta = _todasTransferenciaEntreConta.ObterPor((long)pagamentoSelecao.TransferenciaOrigem.Id);
                        transferenciaEntreConta = PreencherOcorrenciaTransferencia(transferenciaEntreConta, ocorrencia, pagamentoSelecao.JsonEnviadoNaApi, pagamentoSelecao.JsonRetornoApi);
                        _servicoDeTransferenciaEntreConta.Baixar(new List<TransferenciaEntreConta> { transferenciaEntreConta }, false);
                        transferenciaEntreConta.StatusEnum = BoletoStatus.Pago;
                        transferenciaEntreConta.SituacaoEnum = (BoletoSituacao)documentoPagamento.SituacaoPagamento;

                        if (!string.IsNullOrEmpty(documentoPagamento.ProtocoloPagamentoOnline))
                        {
                            transferenciaEntreConta.ProtocoloPagamentoOnline = documentoPagamento.ProtocoloPagamentoOnline;
                            // For transfers between accounts, the authentication is always the
                            // protocol; the reply's own authentication value is not used here.
                            transferenciaEntreConta.AutenticacaoDoPagamento = documentoPagamento.ProtocoloPagamentoOnline;
                            transferenciaEntreConta.DataCriacaoPagamento = documentoPagamento.DataCriacaoPagamento;
                        }

                        _todasTransferenciaEntreConta.Atualizar(new List<TransferenciaEntreConta> { transferenciaEntreConta });
                        transacao.Complete();
                        return excecaoPagamento;
                    }
                    else if (pagamentoSelecao.TransferenciaClienteOrigem?.Id > 0)
                    {

                        // The installments are loaded before Baixar because the transfer is
                        // settled together with its Parcelas. Here status and situation are set
                        // before Baixar, unlike the between-accounts branch.
                        var transferenciaCliente = _todasAsTransferenciaParaCliente.ObterPor(pagamentoSelecao.TransferenciaClienteOrigem.Id);
                        transferenciaCliente.Parcelas = _todasAsTransferenciaParaClienteParcela.ObterPor(transferenciaCliente.Id);

                        transferenciaCliente = PreencherOcorrenciaTransferenciaCliente(transferenciaCliente, ocorrencia, pagamentoSelecao.JsonEnviadoNaApi, pagamentoSelecao.JsonRetornoApi);
                        // As with slips, the payment date only moves later. An earlier reply date
                        // leaves the stored date as it is.
                        if (documentoPagamento.DataPagamento.To<DateTime>().Date > transferenciaCliente.DataDoPagamento)
                        {
                            transferenciaCliente.DataDoPagamento = documentoPagamento.DataPagamento;
                        }

                        transferenciaCliente.StatusEnum = BoletoStatus.Pago;
                        transferenciaCliente.SituacaoEnum = (BoletoSituacao)documentoPagamento.SituacaoPagamento;

                        _servicoDeTransferenciaParaCliente.Baixar(new List<TransferenciaParaCliente> { transferenciaCliente });
                        _todasAsTransferenciaParaCliente.Atualizar(new List<TransferenciaParaCliente> { transferenciaCliente });
                        _servicoDePagamento.IncluirOcorreciaNoPagamento(new List<TransferenciaParaCliente> { transferenciaCliente });
                        transacao.Complete();
                        return excecaoPagamento;
                    }
                    transacao.Complete();
                    return excecaoPagamento;
                }
            }
            catch (Exception ex)
            {
                excecaoPagamento = ObterPagamentoExcessao(new List<PagamentoSelecao> { pagamentoSelecao }, processoDescricao, false, ex.Message);
                return excecaoPagamento;
            }
        }

        /// <summary>
        /// Runs when the reply carries a protocol. Each origin the selection has is stamped with
        /// the protocol and marked Agendado, together with its own occurrence. The three checks are
        /// independent, so a selection with several origins updates all of them. The caller then
        /// overwrites the situation with the returned one, which leaves Agendado as an intermediate
        /// record.
        /// </summary>
        private void AtualizarProtocoloDePagamentoNaPrevisaoCasoNecessario(PagamentoSelecao pagamentoSelecao, DocumentoPagamento documentoPagamento, string processoDescricao)
        {
            
            if (string.IsNullOrEmpty(documentoPagamento.ProtocoloPagamentoOnline)) return;

            var ocorrencia = $"[Pagamento agendado na na API], {processoDescricao} de pagamento online por API";
            if (pagamentoSelecao.BoletoOrigem?.BoeKey > 0)
            {
                var boleto = PreencherOcorrencia(pagamentoSelecao.BoletoOrigem, ocorrencia, pagamentoSelecao.JsonEnviadoNaApi, pagamentoSelecao.JsonRetornoApi);
                _servicoDePagamento.IncluirOcorreciaNoPagamento(new List<Boleto> { boleto });
                var pagamento = _todosOsPagamento.ObterPor(boleto.BoeKey);

                if (!string.IsNullOrEmpty(documentoPagamento.ProtocoloPagamentoOnline))
                {
                    pagamento.ProtocoloPagamentoOnline = documentoPagamento.ProtocoloPagamentoOnline;
                    pagamento.AutenticacaoPagamento = !string.IsNullOrEmpty(documentoPagamento.AutenticacaoPagamento) ?
                                                            documentoPagamento.AutenticacaoPagamento :
                                                            documentoPagamento.ProtocoloPagamentoOnline;
                    pagamento.DataCriacaoPagamento = documentoPagamento.DataCriacaoPagamento;
                }

                pagamento.BoletoSituacao = BoletoSituacao.Agendado;
                _todosOsPagamento.Atualizar(new List<Pagamento> { pagamento });
            }
            
            if (pagamentoSelecao.TransferenciaOrigem?.Id > 0)
            {
                var transferenciaEntreConta = _todasTransferenciaEntreConta.ObterPor((long) pagamentoSelecao.TransferenciaOrigem.Id);
                transferenciaEntreConta = PreencherOcorrenciaTransferencia(transferenciaEntreConta, ocorrencia, pagamentoSelecao.JsonEnviadoNaApi, pagamentoSelecao.JsonRetornoApi);

                if (!string.IsNullOrEmpty(documentoPagamento.ProtocoloPagamentoOnline))
                {
                    transferenciaEntreConta.ProtocoloPagamentoOnline = documentoPagamento.ProtocoloPagamentoOnline;
                    transferenciaEntreConta.AutenticacaoDoPagamento = documentoPagamento.ProtocoloPagamentoOnline;
                    transferenciaEntreConta.DataCriacaoPagamento = documentoPagamento.DataCriacaoPagamento;
                }

                transferenciaEntreConta.SituacaoEnum = BoletoSituacao.Agendado;
                _todasTransferenciaEntreConta.Atualizar(new List<TransferenciaEntreConta> { transferenciaEntreConta });
            }
            
            if (pagamentoSelecao.TransferenciaClienteOrigem?.Id > 0)
            {
                var transferenciaCliente = _todasAsTransferenciaParaCliente.ObterPor(pagamentoSelecao.TransferenciaClienteOrigem.Id);
                transferenciaCliente.Parcelas = _todasAsTransferenciaParaClienteParcela.ObterPor(transferenciaCliente.Id);

                transferenciaCliente = PreencherOcorrenciaTransferenciaCliente(transferenciaCliente, ocorrencia, pagamentoSelecao.JsonEnviadoNaApi, pagamentoSelecao.JsonRetornoApi);
                if (documentoPagamento.DataPagamento.To<DateTime>().Date > transferenciaCliente.DataDoPagamento)
                {
                    transferenciaCliente.DataDoPagamento = documentoPagamento.DataPagamento;
                }

                transferenciaCliente.SituacaoEnum = BoletoSituacao.Agendado;

                _todasAsTransferenciaParaCliente.Atualizar(new List<TransferenciaParaCliente> { transferenciaCliente });
                _servicoDePagamento.IncluirOcorreciaNoPagamento(new List<TransferenciaParaCliente> { transferenciaCliente });
            }
        }

        /// <summary>
        /// Replaces the slip's occurrence list with one new entry, stamped with the connected user
        /// and the current time. It returns the same instance so callers can pass it straight on to
        /// IncluirOcorreciaNoPagamento. Any occurrences previously held on that object are dropped
        /// from it.
        /// </summary>
        private Boleto PreencherOcorrencia(Boleto boletoOrigem, string ocorrencia, string jsonEnviadoNaApi = "", string jsonRetonnadoNaApi = "")
        {
            var ocorrenciasDoPagamento = new OcorrenciasDoPagamento
            {
                Origem = EnumOrigemOcorrenciaDoPagamento.PagamentoOnline.To<int>(),
                Ocorrencia = ocorrencia,
                ChaveBoleto = boletoOrigem.BoeKey,
                UsuarioProcesso = _usuarioConectado.UserName,
                DataProcesso = DateTime.Now,
                JsonEnviadoNaApi = jsonEnviadoNaApi,
                JsonRetornoApi= jsonRetonnadoNaApi
            };
            boletoOrigem.ListaDeOcorrenciasDoPagamento = new List<OcorrenciasDoPagamento> { ocorrenciasDoPagamento };
            return boletoOrigem;
        }

        /// <summary>
        /// Records one occurrence for the selection's origin and, when ehParaAtualizar is set, also
        /// stores the given situation and protocol data, all in one transaction. Slips are reloaded
        /// from the repository before updating. Transfers use the objects held on the selection.
        /// The list is empty unless an exception is caught.
        /// </summary>
        private List<PagamentoExcessao> GerarOcorrenciaEAtualizarSeNecessario(DocumentoPagamento documentoPagamento, PagamentoSelecao pagamentoSelecao, BoletoSituacao situacao, string processoDescricao, bool ehParaAtualizar = false)
        {
            List<PagamentoExcessao> pagamentoExcessao = new List<PagamentoExcessao>();
            try
            {
                // Example: situation Rejeitado, errors ["x", "y"] and description " no Envio" give
                // "[<descrição>], motivos: [x,y]  no Envio de pagamento online por API", where the
                // first part is the situation's description. Without ehParaAtualizar the bracketed
                // situation is omitted. The text is capped at 4000 characters.
                var descSituacao = ehParaAtualizar ? "[" + situacao.GetDescription() + "]," : "";
                var motivos = documentoPagamento.ErrosPagamento.Any() ? $" motivos: [{string.Join(",", documentoPagamento.ErrosPagamento.Select(x => x.Trim()))}]" : string.Empty;
                var ocorrencia = $"{descSituacao}{motivos} {processoDescricao} de pagamento online por API".MaxLength(4000);
              
                using (var transacao = _controleDeTransacao.Crie())
                {
                   
                    if (pagamentoSelecao.BoletoOrigem?.BoeKey > 0)
                    {
                        var boleto = PreencherOcorrencia(pagamentoSelecao.BoletoOrigem, ocorrencia, pagamentoSelecao.JsonEnviadoNaApi, pagamentoSelecao.JsonRetornoApi);
                        _servicoDePagamento.IncluirOcorreciaNoPagamento(new List<Boleto> { boleto });

                        if (ehParaAtualizar)
                        {
                            var pagamento = _todosOsPagamento.ObterPor(boleto.BoeKey);
                            pagamento.BoletoSituacao = situacao;

                            if (!string.IsNullOrEmpty(documentoPagamento.ProtocoloPagamentoOnline))
                            {
                                pagamento.ProtocoloPagamentoOnline = documentoPagamento.ProtocoloPagamentoOnline;
                                pagamento.DataCriacaoPagamento = documentoPagamento.DataCriacaoPagamento;
                                // The authentication is filled only when the new situation is
                                // Liquidado, falling back to the protocol. For other situations
                                // only the protocol and its creation date change.
                                if (situacao == BoletoSituacao.Liquidado)
                                {
                                    pagamento.AutenticacaoPagamento = !string.IsNullOrEmpty(documentoPagamento.AutenticacaoPagamento) ?
                                                                     documentoPagamento.AutenticacaoPagamento :
                                                                     documentoPagamento.ProtocoloPagamentoOnline;
                                    pagamento.DataCriacaoPagamento = documentoPagamento.DataCriacaoPagamento;
                                }
                            }

                            _todosOsPagamento.Atualizar(new List<Pagamento> { pagamento });
                        }

                        transacao.Complete();
                        return pagamentoExcessao;
                    }
                    else if (pagamentoSelecao.TransferenciaOrigem?.Id > 0)
                    {
                        // The selection's own transfer object is used without reloading, unlike
                        // the settle path.
                        var transferenciaEntreConta = PreencherOcorrenciaTransferencia(pagamentoSelecao.TransferenciaOrigem, ocorrencia, pagamentoSelecao.JsonEnviadoNaApi, pagamentoSelecao.JsonRetornoApi);
                        _servicoDePagamento.IncluirOcorreciaNoPagamento(new List<TransferenciaEntreConta> { transferenciaEntreConta });
                        if (ehParaAtualizar)
                        {
                            transferenciaEntreConta.SituacaoEnum = situacao;

                            if (!string.IsNullOrEmpty(documentoPagamento.ProtocoloPagamentoOnline))
                            {
                                transferenciaEntreConta.ProtocoloPagamentoOnline = documentoPagamento.ProtocoloPagamentoOnline;
                                // For transfers, the reply's authentication is copied as is,
                                // without the fallback to the protocol used for slips.
                                transferenciaEntreConta.AutenticacaoDoPagamento = documentoPagamento.AutenticacaoPagamento;
                                transferenciaEntreConta.DataCriacaoPagamento = documentoPagamento.DataCriacaoPagamento;
                            }

                            _todasTransferenciaEntreConta.Atualizar(new List<TransferenciaEntreConta> { transferenciaEntreConta });
                        }

                        transacao.Complete();
                        return pagamentoExcessao;
                    }
                    else if (pagamentoSelecao.TransferenciaClienteOrigem?.Id > 0)
                    {
                        var transferenciaCliente = PreencherOcorrenciaTransferenciaCliente(pagamentoSelecao.TransferenciaClienteOrigem, ocorrencia, pagamentoSelecao.JsonEnviadoNaApi, pagamentoSelecao.JsonRetornoApi);
                        _servicoDePagamento.IncluirOcorreciaNoPagamento(new List<TransferenciaParaCliente> { transferenciaCliente });
                        if (ehParaAtualizar)
                        {
                            transferenciaCliente.SituacaoEnum = situacao;

                            if (!string.IsNullOrEmpty(documentoPagamento.ProtocoloPagamentoOnline))
                            {
                                transferenciaCliente.ProtocoloPagamentoOnline = documentoPagamento.ProtocoloPagamentoOnline;
                                transferenciaCliente.AutenticacaoDoPagamento = documentoPagamento.AutenticacaoPagamento;
                                transferenciaCliente.DataCriacaoPagamento = documentoPagamento.DataCriacaoPagamento;
                            }

                            _todasAsTransferenciaParaCliente.Atualizar(new List<TransferenciaParaCliente> { transferenciaCliente });
                        }

                        transacao.Complete();
                        return pagamentoExcessao;
                    }
                    transacao.Complete();
                    return pagamentoExcessao;
                }
            }
            catch (Exception ex)
            {
                pagamentoExcessao = ObterPagamentoExcessao(new List<PagamentoSelecao> { pagamentoSelecao }, processoDescricao, false, ex.Message);
            }
            return pagamentoExcessao;
        }

        /// <summary>
        /// Same pattern as PreencherOcorrencia for transfers to a client: one new occurrence keyed
        /// by the transfer id replaces the list, and the same instance is returned.
        /// </summary>
        private TransferenciaParaCliente PreencherOcorrenciaTransferenciaCliente(TransferenciaParaCliente transCliente, string ocorrencia, string jsonEnviadoNaApi = "", string jsonRetornadoApi = "")
        {
            transCliente.Ocorrencias = new List<OcorrenciasDoPagamento>() { new OcorrenciasDoPagamento()
            {
                Origem = EnumOrigemOcorrenciaDoPagamento.PagamentoOnline.To<int>(),
                Ocorrencia = ocorrencia,
                ChaveTransferenciaCliente = transCliente.Id,
                UsuarioProcesso = _usuarioConectado.UserName,
                DataProcesso = DateTime.Now,
                JsonEnviadoNaApi = jsonEnviadoNaApi,
                JsonRetornoApi = jsonRetornadoApi
            }
            };
            return transCliente;
        }

        /// <summary>
        /// Same pattern for transfers between accounts, keyed through ChaveTransferencia.
        /// </summary>
        private TransferenciaEntreConta PreencherOcorrenciaTransferencia(TransferenciaEntreConta transfConta, string ocorrencia, string jsonEnviadoNaApi = "", string jsonRetornadoApi = "")
        {
            transfConta.Ocorrencias = new List<OcorrenciasDoPagamento>() { new OcorrenciasDoPagamento()
            {
                Origem = EnumOrigemOcorrenciaDoPagamento.PagamentoOnline.To<int>(),
                Ocorrencia = ocorrencia,
                ChaveTransferencia = transfConta.Id,
                UsuarioProcesso = _usuarioConectado.UserName,
                DataProcesso = DateTime.Now,
                JsonEnviadoNaApi = jsonEnviadoNaApi,
                JsonRetornoApi = jsonRetornadoApi
            }
            };
            return transfConta;
        }

        /// <summary>
        /// Turns each selection into a PagamentoExcessao carrying its identifiers, partner, value,
        /// protocol and JSON, all sharing one message. When ehSituacaoNaoPermitida is set, the
        /// message is replaced per item by text naming that item's situation. An empty input gives
        /// an empty list.
        /// </summary>
        private List<PagamentoExcessao> ObterPagamentoExcessao(List<PagamentoSelecao> pagamentos, string processo, bool ehSituacaoNaoPermitida = false, string mensagem = null)
        {
            List<PagamentoExcessao> pagamentosExcessao = new List<PagamentoExcessao>();
            pagamentos.ForEach(p =>
            {
                var mensagemErro = mensagem;

                if (ehSituacaoNaoPermitida)
                {
                    // The article follows the process compared without case: "o Envio" for
                    // sending, "a Consulta" otherwise.
                    var tarefa = string.Equals(processo, ProcessoEnvio, StringComparison.CurrentCultureIgnoreCase) ? $"o {processo}" : $"a {processo}";
                    mensagemErro = $"Documento com situação [{p.SituacaoEnum.GetDescription()}] não permitida para {tarefa} de pagamento online por API";
                }

                var pagmentoExcessao = new PagamentoExcessao
                {
                    Status = p.Status,
                    Situacao = p.Situacao,
                    ContratoId = p.ContratoOrigem,
                    NrTransferencia = p.NrTransferencia,
                    TecId = p.TecId,
                    ChaveDoBoleto = p.ChaveDoBoleto,
                    Vencimento = p.DataVencimento,
                    ParceiroCodigo = p.CardCode,
                    ParceiroNome = p.CardName,
                    MensagemErro = mensagemErro,
                    ValorDocumento = p.TotalPagamento,
                    ProtocoloPagamentoOnline = p.ProtocoloPagamentoOnline,
                    JsonEnviadoNaApi = p.JsonEnviadoNaApi,
                    JsonRetornoApi = p.JsonRetornoApi
                };
                pagamentosExcessao.Add(pagmentoExcessao);
            });
            return pagamentosExcessao;
        }

        /// <summary>
        /// Does nothing unless the API registration requires a certificate. A missing certificate,
        /// one whose expiry is before now, or one that cannot be loaded as X509 throws. In the send
        /// and query paths that ends the whole public call. Otherwise, the file content and
        /// password are added as API parameters, and the loaded X509 certificate is set on the
        /// client.
        /// </summary>
        private void PreencherCertificadoSeNecessario(ContratoBancarioDePagamento contrato, IPagamentoOnlineApi apiRegistro, IPagamentoOnline pagamentoOnline)
        {
            if (!apiRegistro.HabilitaCertificado) return;

            var certificado = _servicoCertificado.ObterPor(contrato.CertificadoApi);

            if (certificado == null)
            {
                throw new Exception($"O Certifciado de Código [{contrato.CertificadoApi}], Vinculado no contratro [{contrato.Codigo} - {contrato.Descricao}] não foi encontrato!");
            }

            if (certificado.DataDeExpiracao < DateTime.Now)
            {
                throw new Exception($"O Certifciado de Código [{contrato.CertificadoApi}], Vinculado no contratro [{contrato.Codigo} - {contrato.Descricao}] não foi encontrato, está vencido!");
            }

            var paramentroApi = new List<IParametroApi>
            {
                new ParametroApi {Nome = "CERTIFICADO", Valor = Convert.ToBase64String(certificado.Arquivo.Conteudo) },
                new ParametroApi {Nome = "CERTIFICADOSENHA", Valor = certificado.SenhaCertificado }
            };

            // The entries are appended so that parameters already copied from the contract remain;
            // a new list is used only when none exists yet.
            if (pagamentoOnline.ParametrosApi != null)
                pagamentoOnline.ParametrosApi.AddRange(paramentroApi);
            else
                pagamentoOnline.ParametrosApi = paramentroApi;

            pagamentoOnline.Certificado = _servicoCertificado.CarregarX509Certificado(certificado);
            if (pagamentoOnline.Certificado == null)
            {
                throw new Exception($"Erro: Não foi possivel carregar o Certifciado de Código [{contrato.CertificadoApi}], Vinculado no contratro [{contrato.Codigo} - {contrato.Descricao}] não foi encontrato!");
            }
        }

        /// <summary>
        /// Builds one DocumentoPagamento per selection, keeping the selection in DocumentoOrigem
        /// for the reply handling. Any exception while building one item, such as a missing
        /// BoletoOrigem, which most fields are read through, or a payment medium
        /// ObterTipoDePagamento rejects, becomes an exception for that item only. Item1 holds the
        /// built documents and Item2 the exceptions.
        /// </summary>
        private Tuple<List<DocumentoPagamento>, List<PagamentoExcessao>> ConverPagamentoSelecaoEmDocumentoPagamento(List<PagamentoSelecao> pagamentos, List<Parceiro> parceiros, ContratoBancarioDePagamento contrato, string processo)
        {
            var documentos = new List<DocumentoPagamento>();
            var docExcessao = new List<PagamentoExcessao>();

            pagamentos.ForEach(pagamento =>
            {
                try
                {
                    var documento = new DocumentoPagamento
                    {
                        TecId = pagamento.TecId,
                        ChaveDoBoleto = pagamento.ChaveDoBoleto,
                        Situacao = pagamento.Situacao,
                        Status = pagamento.Status,
                        DataPagamento = pagamento.BoletoOrigem.DataPagamento.HasValue ?
                                        pagamento.BoletoOrigem.DataPagamento.GetValueOrDefault() :
                                        pagamento.BoletoOrigem.DueDate,
                        SeuNumero = ObterSeuNumero(contrato, pagamento),
                        DataVencimento = pagamento.DataVencimento != DateTime.MinValue ? pagamento.DataVencimento : pagamento.BoletoOrigem.DueDate,
                        ValorPagamento = pagamento.TotalPagamento,
                        LinkUrlPix = pagamento.BoletoOrigem.LinkUrlPix,
                        QrCodePix = pagamento.BoletoOrigem.QrCodePix,
                        TxIdPix = pagamento.BoletoOrigem.TxIdPix,
                        CodigoDeBarras = pagamento.BoletoOrigem.CodigoBarras,
                        TipoPagamento = ObterTipoDePagamento(pagamento),
                        Cendente = ObterCendente(pagamento, contrato, parceiros),
                        Sacado = ObterSacado(contrato),
                        ContaSacado = ObterContaSacado(contrato),
                        ContaCedente = ObterContaCedente(pagamento),
                        DocumentoOrigem = pagamento,
                        FinalidadeDocTed = pagamento.Finalidade,
                        NumeroConvenio = contrato.NumeroDoConvenio,
                        LinhaDigitavel = pagamento.BoletoOrigem.LinhaDigitavel,
                        FormaDePagamentoBanco = ObterFormaDePagamentoBanco(pagamento.BoletoOrigem.FormaDePagamentoBanco),
                        CodigoDaReceita = pagamento.BoletoOrigem.CodigoDaReceita,
                        DataReferencia = pagamento.BoletoOrigem.DataReferencia,
                        NumeroDocumento = pagamento.BoletoOrigem.NumeroDoDocumento,
                        NumeroParcelaNotificacao = pagamento.BoletoOrigem.NumeroParcelaNotificacao,
                        DividaAtivaEtiqueta = pagamento.BoletoOrigem.DividaAtivaEtiqueta,
                        ValorDeJuros = pagamento.BoletoOrigem.ValorDeJuros,
                        ValorDeMulta = pagamento.BoletoOrigem.ValorDeMulta,
                        ValorDesconto = pagamento.BoletoOrigem.TotalDesconto,
                        ValorOutraEntidade = pagamento.BoletoOrigem.ValorOutraEntidade,
                        ValorPrincipal = pagamento.BoletoOrigem.ValorPrincipal,
                        NossoNumero = pagamento.BoletoOrigem.NossoNumeroBanco,
                        TipoContribuinte = pagamento.BoletoOrigem.TipoIdentificacaoContribuite,
                        InscricaoContribuinte = ObterInscricaoContribuite(pagamento, contrato),
                        InstrucaoMovimentoRemessa = ObterTipoInstrucaoMovimento(contrato)
                    };

                    // Protocol and creation date come from the first origin found, checking the
                    // slip first, then the transfer between accounts, then the transfer to a
                    // client. The query path needs this protocol.
                    if (pagamento.BoletoOrigem?.BoeKey > 0)
                    {
                        documento.ProtocoloPagamentoOnline = pagamento.BoletoOrigem.ProtocoloPagamentoOnline;
                        documento.DataCriacaoPagamento = pagamento.BoletoOrigem.DataCriacaoPagamento;
                    }
                    else if (pagamento.TransferenciaOrigem.Id > 0)
                    {
                        documento.ProtocoloPagamentoOnline = pagamento.TransferenciaOrigem.ProtocoloPagamentoOnline;
                        documento.DataCriacaoPagamento = pagamento.TransferenciaOrigem.DataCriacaoPagamento;
                    }
                    else if (pagamento.TransferenciaClienteOrigem.Id > 0)
                    {
                        documento.ProtocoloPagamentoOnline = pagamento.TransferenciaClienteOrigem.ProtocoloPagamentoOnline;
                        documento.DataCriacaoPagamento = pagamento.TransferenciaClienteOrigem.DataCriacaoPagamento;
                    }

                    documentos.Add(documento);

                }
                catch (Exception ex)
                {
                    docExcessao.AddRange(ObterPagamentoExcessao(new List<PagamentoSelecao> { pagamento }, processo, false, ex.Message));
                }
            });

            return new Tuple<List<DocumentoPagamento>, List<PagamentoExcessao>>(documentos, docExcessao);
        }

        /// <summary>
        /// Numeric cast of the contract's remittance movement code into the generic movement enum.
        /// </summary>
        private EnumCodigosDoMovimentoGenerico ObterTipoInstrucaoMovimento(ContratoBancarioDePagamento contrato)
        {
            return (EnumCodigosDoMovimentoGenerico)contrato.CodigoMovimentoRemessaEnum;
        }

        /// <summary>
        /// The notification installment number takes priority, stripped of symbols and spaces. A
        /// CEI contributor type uses the contract's CEI code instead. Otherwise no inscription is
        /// sent.
        /// </summary>
        private string ObterInscricaoContribuite(PagamentoSelecao pagamento, ContratoBancarioDePagamento contrato)
        {
            if (!string.IsNullOrEmpty(pagamento.BoletoOrigem.NumeroParcelaNotificacao))
                return pagamento.BoletoOrigem.NumeroParcelaNotificacao.RemovaSimbolos().RemovaEspacos();
            else if (pagamento.BoletoOrigem.TipoIdentificacaoContribuite == (int)EnumTipoDeInscricaoGenerico.Cei)
                return contrato.CodigoCei.RemovaSimbolos().RemovaEspacos();
            else
                return null;
        }

        /// <summary>
        /// LiquidoEmConta is sent as FolhaRemto; every other value passes through unchanged.
        /// </summary>
        private EnumFormaDePagamentoBancoPadraoConsolidado ObterFormaDePagamentoBanco(int formaDePagamentoBanco)
        {
            var formaFinal = (EnumFormaDePagamentoBancoPadraoConsolidado)formaDePagamentoBanco;

            if (formaFinal == EnumFormaDePagamentoBancoPadraoConsolidado.LiquidoEmConta)
                return EnumFormaDePagamentoBancoPadraoConsolidado.FolhaRemto;

            return formaFinal;
        }

        /// <summary>
        /// Builds the beneficiary account from the selection's own fields when FavorecidoConta is
        /// filled, otherwise from the slip's fields. If neither applies, the account is returned
        /// empty. Agency and account are split on '-': "1234-5" gives number 1234 and check digit
        /// 5, "1234" gives no digit, and "12-3-4" keeps 12 and 3 and ignores the rest.
        /// </summary>
        private IIdentificacaoDaContaCorrente ObterContaCedente(PagamentoSelecao pagamento)
        {
            var conta = new IdentificacaoDaContaCorrente();
            if (!string.IsNullOrEmpty(pagamento.FavorecidoConta))
            {
                conta.CodigoDoBanco = pagamento.FavorecidoBanco;
                var agenciaArray = pagamento.FavorecidoAgencia?.Split('-');

                if (agenciaArray?.Length > 0)
                {
                    conta.NumeroDaAgencia = agenciaArray[0];
                    if (agenciaArray.Length > 1)
                    {
                        conta.DigitoVerificadorDaAgencia = agenciaArray[1];
                    }
                }

                var contaArray = pagamento.FavorecidoConta?.Split('-');

                if (contaArray?.Length > 0)
                {
                    conta.NumeroDaConta = contaArray[0];
                    if (contaArray.Length > 1)
                    {
                        conta.DigitoVerificadorDaConta = contaArray[1];
                    }
                }

                // The selection's account type holds only when there is no slip. With a slip, its
                // supplier account type and Pix key data replace it.
                conta.TipoConta = (TipoContaBancariaEnum)pagamento.FavorecidoTipoConta;

                if (pagamento.BoletoOrigem == null) return conta;

                conta.TipoConta = pagamento.BoletoOrigem.TipoContaFornecedor;
                conta.TipoChavePix = pagamento.BoletoOrigem.TipoChavePix;
                conta.ChavePix = pagamento.BoletoOrigem.ChavePix;
            }
            else if (pagamento.BoletoOrigem != null)
            {
                conta.CodigoDoBanco = pagamento.BoletoOrigem.FavorecidoBanco;
                var agenciaArray = pagamento.BoletoOrigem.FavorecidoAgencia?.Split('-');

                if (agenciaArray?.Length > 0)
                {
                    conta.NumeroDaAgencia = agenciaArray[0];
                    if (agenciaArray.Length > 1)
                    {
                        conta.DigitoVerificadorDaAgencia = agenciaArray[1];
                    }
                }

                var contaArray = pagamento.BoletoOrigem.FavorecidoConta?.Split('-');

                if (contaArray?.Length > 0)
                {
                    conta.NumeroDaConta = contaArray[0];
                    if (contaArray.Length > 1)
                    {
                        conta.DigitoVerificadorDaConta = contaArray[1];
                    }
                }

                conta.TipoConta = pagamento.BoletoOrigem.TipoContaFornecedor;
                conta.TipoChavePix = pagamento.BoletoOrigem.TipoChavePix;
                conta.ChavePix = pagamento.BoletoOrigem.ChavePix;
            }

            return conta;
        }

        private IIdentificacaoDaContaCorrente ObterContaSacado(ContratoBancarioDePagamento contrato)
        {
            // The payer account is resolved entirely by the contract service from the contract.
            return _servicoDoContrato.ObterContaContratoSacado(contrato);
        }

        /// <summary>
        /// The payer is the contract's branch, with its CEI code. The branch name is used only when
        /// parameters were loaded and UtilizarNomeDaFilial is set.
        /// </summary>
        private IEntidadeBancaria ObterSacado(ContratoBancarioDePagamento contrato)
        {
            var utilizarNomeDaFilial = _parametro != null && _parametro.UtilizarNomeDaFilial;

            return _servicoDeFilial.ObterEntidadeFilial(
                contrato.CodigoDaFilial,
                contrato.CodigoCei,
                utilizarNomeDaFilial);
        }

        /// <summary>
        /// The partner is matched by CardCode and may be null. Name, tax data and address then each
        /// choose between the selection's own beneficiary fields and the partner's data.
        /// </summary>
        private IEntidadeBancaria ObterCendente(PagamentoSelecao pagamento, ContratoBancarioDePagamento contrato, List<Parceiro> parceiros)
        {          
            var parceiro = parceiros.FirstOrDefault(x => x.Codigo == pagamento.CardCode);
            var entidadeCedente = new EntidadeBancaria { Nome = ObterNomeDoFavorecido(pagamento, parceiro) };
            PreencherDadosFiscaisCedente(pagamento, entidadeCedente, parceiro);
            PreencherEndereco(pagamento, entidadeCedente, contrato, parceiro);
            return entidadeCedente;
        }

        /// <summary>
        /// The selection's address is used when its street is not blank. Otherwise the partner's
        /// default payment address is used, or failing that its first address of the contract's
        /// type. When none exists, the address fields stay unset. Missing parts become a single
        /// space, and the street joins type and name, trimmed: no type plus "Rua A" gives "Rua A".
        /// </summary>
        private void PreencherEndereco(PagamentoSelecao pagamento, EntidadeBancaria entidadeCedente, ContratoBancarioDePagamento contrato, Parceiro parceiro)
        {
            if (!string.IsNullOrEmpty(pagamento.FavorecidoEnderecoLogradouro) && !string.IsNullOrWhiteSpace(pagamento.FavorecidoEnderecoLogradouro))
            {
                entidadeCedente.Endereco = ((pagamento.FavorecidoEnderecoTipoLogradouro ?? " ") + " " + (pagamento.FavorecidoEnderecoLogradouro ?? " ")).Trim();
                entidadeCedente.ComplementoDoEndereco = pagamento.FavorecidoEnderecoComplemento ?? " ";
                entidadeCedente.NumeroDoEndereco = pagamento.FavorecidoEnderecoNumero ?? " ";
                entidadeCedente.BairroDoFavorecido = pagamento.FavorecidoEnderecoBairro ?? " ";
                entidadeCedente.Cep = pagamento.FavorecidoEnderecoCep ?? " ";
                entidadeCedente.Cidade = pagamento.FavorecidoEnderecoMunicipio ?? " ";
                entidadeCedente.Uf = pagamento.FavorecidoEnderecoUf ?? " ";
            }
            else
            {
                var endereco = parceiro?.EnderecoPadraoPagamento ?? parceiro?.Enderecos.FirstOrDefault(x => x.TipoDeEnderecoEnum == contrato.TipoDeEnderecoEnum);
                if (endereco == null) return;

                entidadeCedente.Endereco = ((endereco.TipoDeLogradouro ?? " ") + " " + (endereco.Logradouro ?? " ")).Trim();
                entidadeCedente.ComplementoDoEndereco = endereco.Complemento ?? " ";
                entidadeCedente.NumeroDoEndereco = endereco.Numero ?? " ";
                entidadeCedente.BairroDoFavorecido = endereco.Bairro ?? " ";
                entidadeCedente.Cep = endereco.Cep ?? " ";
                // Falls back to the municipality name when the address has no city text.
                entidadeCedente.Cidade = endereco.Cidade ?? endereco.Municipio?.Nome ?? " ";
                entidadeCedente.Uf = endereco.Estado ?? " ";
            }
            
        }

        /// <summary>
        /// The selection's inscription wins, cleaned as CNPJ or CPF according to its declared type.
        /// Otherwise the partner's tax data is used, preferring the CNPJ when present and else the
        /// CPF. The foreign flag is copied only in that partner branch. Without either source, the
        /// tax fields stay empty.
        /// </summary>
        private void PreencherDadosFiscaisCedente(PagamentoSelecao pagamento, EntidadeBancaria entidadeCedente, Parceiro parceiro)
        {
            if (!string.IsNullOrEmpty(pagamento.FavorecidoInscricao))
            {
                entidadeCedente.TipoDeInscricao = (EnumTipoDeInscricaoGenerico)pagamento.FavorecidoTipoInscricao;
                entidadeCedente.CnpjCpf = entidadeCedente.TipoDeInscricao == EnumTipoDeInscricaoGenerico.Cnpj ? pagamento.FavorecidoInscricao.LimparCnpj() : pagamento.FavorecidoInscricao.LimparCpf();
            }
            else
            {
                var dadosFiscais = parceiro?.DadosFiscais;
                if (dadosFiscais == null) return;

                if (string.IsNullOrEmpty(dadosFiscais.Cnpj))
                {
                    entidadeCedente.CnpjCpf = dadosFiscais.Cpf?.LimparCpf();
                    entidadeCedente.TipoDeInscricao = EnumTipoDeInscricaoGenerico.Cpf;
                }
                else
                {
                    entidadeCedente.CnpjCpf = dadosFiscais.Cnpj.LimparCnpj();
                    entidadeCedente.TipoDeInscricao = EnumTipoDeInscricaoGenerico.Cnpj;
                }
                entidadeCedente.EhEstrangeiro = dadosFiscais.EhEstrangeiro;
            }
        }

        private string ObterNomeDoFavorecido(PagamentoSelecao pagamento, Parceiro parceiro)
        {
            // Selections with a slip key use the partner name on the selection, others use the
            // beneficiary name. The trimmed name falls back to the partner's RazaoSocial when
            // null.
            var nomeDoFavorecido = pagamento.ChaveDoBoleto > 0 ? pagamento.NomeDoParceiro : pagamento.FavorecidoNome;
            return nomeDoFavorecido?.Trim() ?? parceiro.RazaoSocial;
        }

        private string ObterSeuNumero(ContratoBancarioDePagamento contrato, PagamentoSelecao pagamentoSelecao)
        {
            // The contract prefix, trimmed, is placed before the slip key: prefix " PG" and key
            // 1520 give "PG1520", and no prefix gives "1520". Any selection with TecId above zero
            // uses its transfer number instead.
            var seuNumero = string.IsNullOrEmpty(contrato.PrefixoNrDocumento) ? pagamentoSelecao.ChaveDoBoleto.ToString() : contrato.PrefixoNrDocumento.Trim() + pagamentoSelecao.ChaveDoBoleto.ToString();
            if (pagamentoSelecao.TecId > 0)
                seuNumero = pagamentoSelecao.NrTransferencia.ToString();

            return seuNumero;
        }

        /// <summary>
        /// Maps the selection's payment medium to the API payment type. The three transfer media
        /// share one inner rule: Ted, Doc and Outra become TransferenciaParaCliente,
        /// TedMesmaTitularidade and PixContaInformada become PixTransferencia, and anything else
        /// becomes TransferenciaEntreContas. An unknown medium throws, and the conversion turns
        /// that into a per-item exception.
        /// </summary>
        private EnumTipoPagamentoOnline ObterTipoDePagamento(PagamentoSelecao pagamentoSelecao)
        {
            switch ((TiposDeMeioPagamento)pagamentoSelecao.TipoMeioPagamento)
            {
                case TiposDeMeioPagamento.BoletoDeArrecadacao:
                    return EnumTipoPagamentoOnline.BoletoDeArrecadacao;
                case TiposDeMeioPagamento.TributoSemCodigoDeBarras:
                    return EnumTipoPagamentoOnline.TributoSemCodigoDeBarras;
                case TiposDeMeioPagamento.Boleto:
                    return EnumTipoPagamentoOnline.Boleto;
                case TiposDeMeioPagamento.Transferencia:
                    switch ((TiposDeTransferenciaEnum)pagamentoSelecao.TipoDeTransfrencia)
                    {
                        case TiposDeTransferenciaEnum.Ted:
                        case TiposDeTransferenciaEnum.Doc:
                        case TiposDeTransferenciaEnum.Outra:
                            return EnumTipoPagamentoOnline.TransferenciaParaCliente;
                        case TiposDeTransferenciaEnum.TedMesmaTitularidade:
                        case TiposDeTransferenciaEnum.PixContaInformada:
                            return EnumTipoPagamentoOnline.PixTransferencia;
                        default:
                            return EnumTipoPagamentoOnline.TransferenciaEntreContas;
                    }
                case TiposDeMeioPagamento.PixTransferencia:
                    return EnumTipoPagamentoOnline.PixTransferencia;
                case TiposDeMeioPagamento.PixQrCode:
                    return EnumTipoPagamentoOnline.PixQrCode;
                case TiposDeMeioPagamento.TransferenciaEntreContas:
                    switch ((TiposDeTransferenciaEnum)pagamentoSelecao.TipoDeTransfrencia)
                    {
                        case TiposDeTransferenciaEnum.Ted:
                        case TiposDeTransferenciaEnum.Doc:
                        case TiposDeTransferenciaEnum.Outra:
                            return EnumTipoPagamentoOnline.TransferenciaParaCliente;
                        case TiposDeTransferenciaEnum.TedMesmaTitularidade:
                        case TiposDeTransferenciaEnum.PixContaInformada:
                            return EnumTipoPagamentoOnline.PixTransferencia;
                        default:
                            return EnumTipoPagamentoOnline.TransferenciaEntreContas;
                    }
                case TiposDeMeioPagamento.TransferenciaParaCliente:
                    switch ((TiposDeTransferenciaEnum)pagamentoSelecao.TipoDeTransfrencia)
                    {
                        case TiposDeTransferenciaEnum.Ted:
                        case TiposDeTransferenciaEnum.Doc:
                        case TiposDeTransferenciaEnum.Outra:
                            return EnumTipoPagamentoOnline.TransferenciaParaCliente;
                        case TiposDeTransferenciaEnum.TedMesmaTitularidade:
                        case TiposDeTransferenciaEnum.PixContaInformada:
                            return EnumTipoPagamentoOnline.PixTransferencia;
                        default:
                            return EnumTipoPagamentoOnline.TransferenciaEntreContas;
                    }
                default:
                    throw new Exception($"Meio de pagamento [{((TiposDeMeioPagamento)pagamentoSelecao.TipoMeioPagamento).GetDescription()}] não implementado para esse processo, para o pagamento do parceiro [{pagamentoSelecao.CardCode} - {pagamentoSelecao.CardName}]");
            }
        }

        /// <summary>
        /// Public entry point for status queries, with the same grouping, contract checks and
        /// partner loading as the send path. The refusal messages for missing or disabled contracts
        /// pass ProcessoEnvio, but since ehSituacaoNaoPermitida is false the process value does not
        /// change their text.
        /// </summary>
        public List<PagamentoExcessao> ConsultarPagamento(List<PagamentoSelecao> pagamentos,  Action<int, int, string> barraProgresso = null)
        {
            var pagamentosExcessao = new List<PagamentoExcessao>();

            try
            {
                var pagamentosPorContratos = pagamentos.GroupBy(x => x.ContratoOrigem);
                foreach (var pagamentosPorContrato in pagamentosPorContratos)
                {
                    var contrato = _servicoDoContrato.ObterPor(pagamentosPorContrato.Key, true);
                    if (contrato == null)
                    {
                        var mensagem = $"Contrato de Nº [{pagamentosPorContrato.Key}] não cadastrado";
                        var excessao = ObterPagamentoExcessao(pagamentosPorContrato.ToList(), ProcessoEnvio, false, mensagem);
                        pagamentosExcessao.AddRange(excessao);
                        continue;
                    }

                    if (!contrato.PagamentoOnlineApi)
                    {
                        var mensagem = $"Contrato [{contrato.Codigo} - {contrato.Descricao}] não configurado para pagamento online via API";
                        var excessao = ObterPagamentoExcessao(pagamentosPorContrato.ToList(), ProcessoEnvio, false, mensagem);
                        pagamentosExcessao.AddRange(excessao);
                        continue;
                    }


                    var pagamentosDoContrato = pagamentosPorContrato.ToList();
                    var codigosParceiros = pagamentosDoContrato
                                                .Where(p => !string.IsNullOrEmpty(p.CardCode))
                                                .GroupBy(x => x.CardCode)
                                                .Select(x => x.Key)
                                                .ToList();

                    var parceiros = _servicoDeParceiro.ObterParceirosComEnderecoEDadosFiscais(contrato.TipoDeEnderecoEnum, codigosParceiros);

                    var excessaoPagamento = ConsultarPagamento(pagamentosDoContrato, parceiros, contrato, barraProgresso);
                    pagamentosExcessao.AddRange(excessaoPagamento);
                }
            }
            catch (Exception ex)
            {
                throw new Exception($"{ex.Message}");
            }

            return pagamentosExcessao;
        }

        /// <summary>
        /// Queries one contract's documents. The client is configured as for sending, but the
        /// sequential is not incremented and no payment-order situation is added. Each reply goes
        /// through the same interpretation as a send, and token data is written back at the end.
        /// </summary>
        private List<PagamentoExcessao> ConsultarPagamento(List<PagamentoSelecao> pagamentos, List<Parceiro> parceiros, ContratoBancarioDePagamento contrato,  Action<int, int, string> barraProgresso = null)
        {
            var situacaoPermitida = new List<BoletoSituacao> { BoletoSituacao.Agendado, BoletoSituacao.Remessa};

            var pagamentosExcessao = new List<PagamentoExcessao>();
            var pagemtosComStatusNaoPermitidos = pagamentos.Where(x => !situacaoPermitida.Contains(x.SituacaoEnum)).ToList();
            // Selections are split three ways: situation not Agendado or Remessa, allowed
            // situation but no protocol, and allowed with a protocol. Only the last group is
            // queried, for example one of three selections with situations Liquidado, Agendado
            // without protocol and Remessa with protocol.
            var pagamentosSemProtocolo = pagamentos.Where(x => situacaoPermitida.Contains(x.SituacaoEnum) && string.IsNullOrEmpty(x.ProtocoloPagamentoOnline)).ToList();
            var pagamentosPermitidos = pagamentos.Where(x => situacaoPermitida.Contains(x.SituacaoEnum) && !string.IsNullOrEmpty(x.ProtocoloPagamentoOnline)).ToList();
            pagamentosExcessao.AddRange(ObterPagamentoExcessao(pagemtosComStatusNaoPermitidos,ProcessoConsulta, true));

            var mensagem = "Documento sem protocolo de pagamento online,  não permitido para CONSULTA de pagamento online por API";
            pagamentosExcessao.AddRange(ObterPagamentoExcessao(pagamentosSemProtocolo, ProcessoConsulta, false, mensagem));

            var doscumentosPagmento = ConverPagamentoSelecaoEmDocumentoPagamento(pagamentosPermitidos, parceiros, contrato, ProcessoConsulta);
            var documentos = doscumentosPagmento.Item1;
            pagamentosExcessao.AddRange(doscumentosPagmento.Item2);

            var apiRegistro = _servicoApiDePagamentoOnline.ObterPor(contrato.VersaoApi);
            _pagamentoOnline.Token = contrato.TokenApi;
            _pagamentoOnline.RefreshToken = contrato.RefreshTokenApi;
            _pagamentoOnline.BancoCodigo = apiRegistro.BancoCodigo;
            _pagamentoOnline.ChaveAutenticacao1 = contrato.ChaveAutenticacao1Api;
            _pagamentoOnline.ChaveAutenticacao2 = contrato.ChaveAutenticacao2Api;
            _pagamentoOnline.ChaveAutenticacao3 = contrato.ChaveAutenticacao3Api;
            _pagamentoOnline.CodigoApi = contrato.VersaoApi;
            _pagamentoOnline.ValidadeToken = contrato.ValidadeTokenApi.To<DateTime>();
            _pagamentoOnline.WsUriRegistro = contrato.UrlProcessoApi;
            _pagamentoOnline.WsUriToken = contrato.UrlTokenApi;
            _pagamentoOnline.TipoDeAmbiente = (EnumTipoAmbienteProcessoApi)contrato.TipoAmbienteApi;
            _pagamentoOnline.LayoutCodigo = contrato.CodigoDoLayoutDaRemessa;
            PreencherParametroApiCasoNecessario(contrato);
            PreencherCertificadoSeNecessario(contrato, apiRegistro, _pagamentoOnline);

            int progressoContador = 0;
            int doscumentosCount = documentos.Count();

            foreach (var documento in documentos)
            {
                progressoContador++;
                if (barraProgresso != null)
                    barraProgresso(doscumentosCount, progressoContador, $"Aguarde....Consultando o Pagamento [{documento.TipoPagamento.GetDescription()}] do contrato [{contrato.Codigo} - {contrato.Descricao}]");

                try
                {
                    _pagamentoOnline.DocumentosPagamento.Clear();

                    var operacao = ObterOperacao(documento, ProcessoConsulta);
                    _pagamentoOnline.ProcessarNoWebService(new List<IDocumento> { documento }, operacao);
                    var doc = _pagamentoOnline.DocumentosPagamento[0];
                    var excessao = ProcessarRetornoPagamentoOnline(doc, ProcessoConsulta, contrato, barraProgresso, progressoContador, doscumentosCount);
                    pagamentosExcessao.AddRange(excessao);
                }
                catch (Exception ex)
                {
                    var excessao = ObterPagamentoExcessao(new List<PagamentoSelecao> { (PagamentoSelecao)documento.DocumentoOrigem }, ProcessoConsulta, false, ex.Message);
                    pagamentosExcessao.AddRange(excessao);
                }
            }

            AtualizaContratoDadosApi(contrato, apiRegistro);
            return pagamentosExcessao;
        }

        /// <summary>
        /// Configures the shared client for a connection test and returns the client's result text.
        /// Unlike the send path, the bank code comes from the contract, the contract's API
        /// parameters are not loaded, and the layout is not set. Certificate errors throw straight
        /// to the caller.
        /// </summary>
        public string TestarComunicacaoPagamentoOnlineApi(ContratoBancarioDePagamento contrato)
        {
            _pagamentoOnline.Token = contrato.TokenApi;
            _pagamentoOnline.RefreshToken = contrato.RefreshTokenApi;
            _pagamentoOnline.BancoCodigo = contrato.CodigoDoBanco;
            _pagamentoOnline.ChaveAutenticacao1 = contrato.ChaveAutenticacao1Api;
            _pagamentoOnline.ChaveAutenticacao2 = contrato.ChaveAutenticacao2Api;
            _pagamentoOnline.ChaveAutenticacao3 = contrato.ChaveAutenticacao3Api;
            _pagamentoOnline.CodigoApi = contrato.VersaoApi;
            // The validity is set ten minutes before now, so the stored token's expiry is already
            // in the past when the test runs.
            _pagamentoOnline.ValidadeToken = (DateTime.Now.AddMinutes(-10));
            _pagamentoOnline.WsUriRegistro = contrato.UrlProcessoApi;
            _pagamentoOnline.WsUriToken = contrato.UrlTokenApi;
            _pagamentoOnline.TipoDeAmbiente = (EnumTipoAmbienteProcessoApi)contrato.TipoAmbienteApi;
            var api = _servicoApiDePagamentoOnline.ObterPor(contrato.VersaoApi);
            // The list on the shared API object is emptied first, so an earlier test or send does
            // not leave its entries, and its certificate, ahead of this contract's certificate.
            _pagamentoOnline.ParametrosApi?.Clear();
            PreencherCertificadoSeNecessario(contrato, api, _pagamentoOnline);

            return _pagamentoOnline.TestarComunicacaoComWebService();
        }

        /// <summary>
        /// Fetches pending webhook messages for a contract and applies each one to the slips and
        /// transfers whose stored protocol equals the message Id. Problems are reported through
        /// logDeErroServico, which may be null, rather than thrown. Errors before the per-record
        /// handlers, such as the fetch itself, still propagate.
        /// </summary>
        public void ConsultarWebHook(ContratoBancarioDePagamento contratoBancario, Action<string, object> logDeErroServico = null)
        {
            // Only a notice goes to the callback here; the method goes on with the fetch below.
            if(!contratoBancario.HabilitarWebHook)
            {
                logDeErroServico?.Invoke($"WebHook não configurado para contrato de pagamento [{contratoBancario.Codigo} - {contratoBancario.Descricao}]",null);
            }

            var paramentroApi = new List<IParametroApi>();
            // The contract is reloaded by code so its API parameters come from stored data, and
            // they are copied into new ParametroApi objects for the webhook client.
            var contrato = _servicoDoContrato.ObterPor(contratoBancario.Codigo,true);
            contrato.ParametrosApi.ForEach(p =>
            {
                var paramentro = new List<IParametroApi> 
                { 
                     new ParametroApi { Nome = p.Nome, Valor = p.Valor }
                };
                paramentroApi.AddRange(paramentro);
            });

            var operacao = EnumTipoProcessoWebService.WebHook;
            // The webhook fetch takes no input documents; its results come back in
            // DocumentosWebHook.
            var documentoPagamento = new List<IDocumento> { };

            _integracaoWebHook.CodigoApi = contrato.ApiWebHookVersao;
            _integracaoWebHook.BancoCodigo = contrato.CodigoDoBanco;
            _integracaoWebHook.ParametrosApi = paramentroApi;
            _integracaoWebHook.TipoAmbienteApi = contrato.TipoAmbienteApi;
            _integracaoWebHook.DocumentosWebHook.Clear();
            _integracaoWebHook.TipoWebHookEnum = TipoWebHookEnum.Consulta;
            _integracaoWebHook.ProcessarNoWebService(documentoPagamento, operacao);

            if (!_integracaoWebHook.DocumentosWebHook.Any())
            {
                logDeErroServico?.Invoke($"Nenhuma mensagem encontrada no WebHook para o contrato [{contrato.Codigo} - {contrato.Descricao}] ou o Id WebHook inserido é inválido!", null);
                return;
            }

            
            // The message Ids are used as protocols so that one query per record kind loads every
            // candidate for the batch, instead of one lookup per message.
            var protocolos = _integracaoWebHook.DocumentosWebHook.Select(c => c.Id).ToList();
            var boletos = _servicoDePagamento.ObterPor(new FiltroBoletoPagamento { ContratoCodigo = contratoBancario.Codigo, Protocolos = protocolos });
            var transferenciaEntreContas = _servicoDeTransferenciaEntreConta.ObterPor(new FiltroTransferenciaEntreConta { ContratosCodigo = new List<int> { contratoBancario.Codigo }, Protocolos = protocolos });
            var transferenciaParaCliente = _servicoDeTransferenciaParaCliente.ObterPor(new FiltroTransferenciaParaCliente { ContratosCodigo = new List<int> { contratoBancario.Codigo }, Protocolos = protocolos });

            foreach (var documentoWebHook in _integracaoWebHook.DocumentosWebHook)
            {
                // Each message is tried against all three kinds. The first record with an equal
                // protocol is taken, and the handlers return at once when given null.
                AtualizarStatusBoletoCasoNecessario(boletos.FirstOrDefault(c => c.ProtocoloPagamentoOnline == documentoWebHook.Id), documentoWebHook, contrato, logDeErroServico);
                AtualizarStatusTransfEntreContasCasoNecessario(transferenciaEntreContas.FirstOrDefault(c => c.ProtocoloPagamentoOnline == documentoWebHook.Id), documentoWebHook, contrato, logDeErroServico);
                AtualizarStatusTransfClienteCasoNecessario(transferenciaParaCliente.FirstOrDefault(c => c.ProtocoloPagamentoOnline == documentoWebHook.Id), documentoWebHook, contrato, logDeErroServico);
            }
        }

        /// <summary>
        /// For a slip, a settled message is refused with a log for Liquidado, Estorno,
        /// AguardandoAprovacao or Cancelado slips. A cancelled or reversed message goes to the
        /// cancel/reverse handler, with the cancellation flag true only for PagamentoCancelado.
        /// Other statuses are ignored.
        /// </summary>
        private void AtualizarStatusBoletoCasoNecessario(Boleto boleto, DocumentoWebHook documentoWebHook, ContratoBancarioDePagamento contrato, Action<string, object> logDeErroServico)
        {
            if (boleto == null) return;

            switch (documentoWebHook.StatusPagamento)
            {
                case SituacaoDaOcorrenciaEnum.PagamentoButxado:
                    if (new List<BoletoSituacao> { BoletoSituacao.Liquidado, BoletoSituacao.Estorno, BoletoSituacao.AguardandoAprovacao, BoletoSituacao.Cancelado }.Contains(boleto.BoletoSituacaoEnum))
                    {
                        logDeErroServico?.Invoke($"Erro: [Pagamento com situação {boleto.BoletoSituacaoEnum.GetDescription()} não pode ser Liquidado], pagamento Online procesamento WebHook.", null);
                        return;
                    }

                    BaixarEAtualizarBoletoSeNecessario(documentoWebHook, boleto, contrato, logDeErroServico);
                    break;
                case SituacaoDaOcorrenciaEnum.PagamentoCancelado:
                case SituacaoDaOcorrenciaEnum.PagamentoEstorno:
                    CancelarOuEstornarEAtualizarBoletoSeNecessario(documentoWebHook, boleto, contrato, documentoWebHook.StatusPagamento == SituacaoDaOcorrenciaEnum.PagamentoCancelado, logDeErroServico);
                    break;
            }
        }

        /// <summary>
        /// Transfers to a client react only to settled messages, refusing the same four situations
        /// as slips.
        /// </summary>
        private void AtualizarStatusTransfClienteCasoNecessario(TransferenciaParaCliente transferenciaParaCliente, DocumentoWebHook documentoWebHook, ContratoBancarioDePagamento contrato, Action<string, object> logDeErroServico)
        {
            if (transferenciaParaCliente == null) return;

            switch (documentoWebHook.StatusPagamento)
            {
                case SituacaoDaOcorrenciaEnum.PagamentoButxado:

                    var situacoesNaoPermitidaBaixar = new List<BoletoSituacao> { BoletoSituacao.Liquidado,
                                                                                 BoletoSituacao.Estorno,
                                                                                 BoletoSituacao.AguardandoAprovacao,
                                                                                 BoletoSituacao.Cancelado };

                    if (situacoesNaoPermitidaBaixar.Contains(transferenciaParaCliente.SituacaoEnum))
                    {
                        var mensagem = $"Erro: [Pagamento com situação {transferenciaParaCliente.SituacaoEnum.GetDescription()} não pode ser Liquidado], pagamento Online procesamento WebHook.";

                        logDeErroServico?.Invoke(mensagem, null);
                        return;
                    }

                    BaixarEAtualizarTransfClienteSeNecessario(documentoWebHook, transferenciaParaCliente, contrato, logDeErroServico);
                    break;
            }
        }

        /// <summary>
        /// Settles a transfer to a client from a webhook message in one transaction. The transfer
        /// is reloaded with its installments, and a fixed occurrence text with empty JSON is
        /// recorded. The payment date only moves later, and status and situation are set before
        /// Baixar, saving and storing the occurrence. Failures go to the callback together with the
        /// exception.
        /// </summary>
        private void BaixarEAtualizarTransfClienteSeNecessario(
            DocumentoWebHook documentoWebHook, 
            TransferenciaParaCliente transferenciaParaCliente, 
            ContratoBancarioDePagamento contrato, 
            Action<string, object> logDeErroServico = null)
        {
            try
            {
                using (var transacao = _controleDeTransacao.Crie())
                {
                    var transferenciaCliente = _todasAsTransferenciaParaCliente.ObterPor(transferenciaParaCliente.Id);
                    transferenciaCliente.Parcelas = _todasAsTransferenciaParaClienteParcela.ObterPor(transferenciaCliente.Id);

                    transferenciaCliente = PreencherOcorrenciaTransferenciaCliente(transferenciaCliente, $"Baixa transferência Online via WebHook", "", "");
                    if (documentoWebHook.DataPagmento.To<DateTime>().Date > transferenciaCliente.DataDoPagamento)
                    {
                        transferenciaCliente.DataDoPagamento = documentoWebHook.DataPagmento;
                    }

                    transferenciaCliente.StatusEnum = BoletoStatus.Pago;
                    transferenciaCliente.SituacaoEnum = (BoletoSituacao)documentoWebHook.StatusPagamento;

                    _servicoDeTransferenciaParaCliente.Baixar(new List<TransferenciaParaCliente> { transferenciaCliente });
                    _todasAsTransferenciaParaCliente.Atualizar(new List<TransferenciaParaCliente> { transferenciaCliente });
                    _servicoDePagamento.IncluirOcorreciaNoPagamento(new List<TransferenciaParaCliente> { transferenciaCliente });
                    transacao.Complete();
                }
            }
            catch (Exception ex)
            {
                logDeErroServico?.Invoke(ex.Message, ex);
            }
        }

        /// <summary>
        /// Transfers between accounts also react only to settled messages, refusing the same four
        /// situations.
        /// </summary>
        private void AtualizarStatusTransfEntreContasCasoNecessario(TransferenciaEntreConta transferenciaEntreConta, DocumentoWebHook documentoWebHook, ContratoBancarioDePagamento contrato, Action<string, object> logDeErroServico)
        {
            if (transferenciaEntreConta == null) return;

            switch (documentoWebHook.StatusPagamento)
            {
                case SituacaoDaOcorrenciaEnum.PagamentoButxado:

                    var situacoesNaoPermitidaBaixar = new List<BoletoSituacao> { BoletoSituacao.Liquidado,
                                                                                 BoletoSituacao.Estorno,
                                                                                 BoletoSituacao.AguardandoAprovacao,
                                                                                 BoletoSituacao.Cancelado };

                    if (situacoesNaoPermitidaBaixar.Contains(transferenciaEntreConta.SituacaoEnum))
                    {
                        var mensagem = $"Erro: [Pagamento com situação {transferenciaEntreConta.SituacaoEnum.GetDescription()} não pode ser Liquidado], pagamento Online procesamento WebHook.";

                        logDeErroServico?.Invoke(mensagem, null);
                        return;
                    }

                    BaixarEAtualizarTransfEntreContasSeNecessario(documentoWebHook, transferenciaEntreConta, contrato, logDeErroServico);
                    break;
            }
        }

        /// <summary>
        /// Settles a transfer between accounts from a webhook message in one transaction, reloading
        /// it by id first. Baixar runs before status and situation are set on the object that is
        /// then saved.
        /// </summary>
        private void BaixarEAtualizarTransfEntreContasSeNecessario
        (DocumentoWebHook documentoWebHook, 
         TransferenciaEntreConta transferenciaEntreConta,
         ContratoBancarioDePagamento contrato, 
         Action<string, object> logDeErroServico = null)
         {
            try
            {
                using (var transacao = _controleDeTransacao.Crie())
                {
                    var transferencia = _todasTransferenciaEntreConta.ObterPor((long) transferenciaEntreConta.Id);
                    transferencia = PreencherOcorrenciaTransferencia(transferencia, $"Baixa transferência Online via WebHook", "", "");
                    _servicoDeTransferenciaEntreConta.Baixar(new List<TransferenciaEntreConta> { transferencia }, false);
                    transferencia.StatusEnum = BoletoStatus.Pago;
                    transferencia.SituacaoEnum = (BoletoSituacao)documentoWebHook.StatusPagamento;
                    _todasTransferenciaEntreConta.Atualizar(new List<TransferenciaEntreConta> { transferencia });
                    transacao.Complete();
                }
            }
            catch (Exception ex)
            {
                logDeErroServico?.Invoke(ex.Message, ex);
            }
        }

        /// <summary>
        /// Cancels or reverses a slip from a webhook message using the same transitions as the
        /// reply path: one step for cancellation, two steps for reversal. The payment date falls
        /// back to the due date. Trimming removes the trailing space when the message has no
        /// observations. Failures go to the callback.
        /// </summary>
        private void CancelarOuEstornarEAtualizarBoletoSeNecessario(DocumentoWebHook documentoWebHook, Boleto boleto,ContratoBancarioDePagamento contrato, bool ehCancelamento = false, Action<string, object> logDeErroServico = null)
        {
            try
            {
                using (var transacao = _controleDeTransacao.Crie())
                {
                    var boletoOcorrencia = PreencherOcorrencia(boleto, $"Cancelamento pagamento WebHook {documentoWebHook.Observacoes}".Trim(), "", "");
                 
                    if (ehCancelamento)
                    {
                        _servicoDePagamento.ProcessarBoletoPagamento(contrato, boletoOcorrencia, documentoWebHook.DataPagmento ?? boleto.DueDate, StatusDasTransacaosDeBaixa.Gerado, StatusDasTransacaosDeBaixa.Cancelado);
                    }
                    else
                    {
                        _servicoDePagamento.ProcessarBoletoPagamento(contrato, boletoOcorrencia, documentoWebHook.DataPagmento ?? boleto.DueDate, StatusDasTransacaosDeBaixa.Pago, StatusDasTransacaosDeBaixa.Gerado);
                        _servicoDePagamento.ProcessarBoletoPagamento(contrato, boletoOcorrencia, documentoWebHook.DataPagmento ?? boleto.DueDate, StatusDasTransacaosDeBaixa.Gerado, StatusDasTransacaosDeBaixa.Cancelado);
                    }

                    _servicoDePagamento.IncluirOcorreciaNoPagamento(new List<Boleto> { boletoOcorrencia });
                    
                    var pagamento = _todosOsPagamento.ObterPor(boletoOcorrencia.BoeKey);
                    pagamento.BoletoSituacao = (BoletoSituacao)documentoWebHook.StatusPagamento;
                    PreencherStatusPagamento(pagamento);

                    _todosOsPagamento.AtualizacaoSituacaoEAutorizacaoPagamento(new List<Pagamento> { pagamento });
                    transacao.Complete();
            }
            }
            catch (Exception ex)
            {
                logDeErroServico?.Invoke(ex.Message, ex);
            }
        }

        /// <summary>
        /// Settles a slip from a webhook message: Gerado to Pago on the message date or the due
        /// date. The payment is then reloaded, given the message's situation, the ContaPagarId the
        /// transition left on the slip and the derived status, and saved.
        /// </summary>
        private void BaixarEAtualizarBoletoSeNecessario(DocumentoWebHook documentoWebHook, Boleto boleto, ContratoBancarioDePagamento contrato, Action<string, object> logDeErroServico = null)
        {
            try
            {
                using (var transacao = _controleDeTransacao.Crie())
                {
                    var boletoOcorrencia = PreencherOcorrencia(boleto, $"Baixa de pagamento via WebHook", "", "");

                    var dataPagamento = documentoWebHook.DataPagmento ?? boleto.DueDate;
                    _servicoDePagamento.ProcessarBoletoPagamento(contrato, boletoOcorrencia, dataPagamento, StatusDasTransacaosDeBaixa.Gerado, StatusDasTransacaosDeBaixa.Pago);

                    _servicoDePagamento.IncluirOcorreciaNoPagamento(new List<Boleto> { boletoOcorrencia });

                    var pagamento = _todosOsPagamento.ObterPor(boletoOcorrencia.BoeKey);
                    pagamento.BoletoSituacao = (BoletoSituacao)documentoWebHook.StatusPagamento;
                    pagamento.ContaPagarId = boletoOcorrencia.ContaPagarId;
                    PreencherStatusPagamento(pagamento);

                    _todosOsPagamento.Atualizar(new List<Pagamento> { pagamento });
                    transacao.Complete();
                }
            }
            catch (Exception ex)
            {
                logDeErroServico?.Invoke(ex.Message, ex);
            }
        }
    }
}
