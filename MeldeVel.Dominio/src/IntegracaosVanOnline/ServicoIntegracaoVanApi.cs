/*
 * Moves bank files between the application and VANs reached through a web API, and records one
 * history row for each file moved. Every flow first fills one shared IIntegracaoVanOnline through
 * PreencherIntegracaoVanOnline and then hands it ArquivoVan documents with one of four process
 * codes. It then reads back either the error flags on those documents or the downloaded files in
 * ArquivosVan. Sends write stored Arquivo records to temp files, push them, and save a Processado
 * or Pendente history per file. Downloads and backup fetches read the received files from disk and
 * save Processado histories. ObterHistoricoIntegracaoApi builds the rows, and Salvar writes each
 * batch in one transaction.
 */
namespace MeldeVel.Dominio.IntegracaosVanOnline
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using MeldeVel.Dominio.Arquivos;
    using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
    using MeldeVel.Dominio.ConciliacaoBancaria.Configuracoes;
    using MeldeVel.Dominio.ContextoDaAplicacao;
    using MeldeVel.Dominio.Integridade;
    using MeldeVel.Dominio.IntegracaosVanOnline.Enums;
    using MeldeVel.Dominio.IntegracaosVanOnline.Filtros;
    using MeldeVel.Dominio.IntegracaosVanOnline.Layouts;
    using MeldeVel.Dominio.IntegracaosVanOnline.Vans;
    using MeldeVel.Dominio.Pagamentos.Contratos;
    using MeldeVel.Infra.Arquivos.Arquivos;
    using MeldeVel.Infra.Arquivos.Bancos;
    using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
    using MeldeVel.Infra.Arquivos.VansOnlinePorApi;
    using MeldeVel.Infra.Tipos.Extensoes;

    public class ServicoIntegracaoVanApi : IServicoIntegracaoVanApi
    {
        /// <summary>
        /// The process codes 30 to 33 are passed to ProcessarNoWebService to select the web-service
        /// operation. Each public flow uses exactly one of them: send, download, re-expose for
        /// download, or fetch from backup.
        /// </summary>
        private const EnumTipoProcessoWebService ProcessoWebServiceEnvioVan = (EnumTipoProcessoWebService)30;
        private const EnumTipoProcessoWebService ProcessoWebServiceRetornoVan = (EnumTipoProcessoWebService)31;
        private const EnumTipoProcessoWebService ProcessoWebServiceRedisponibilizarVan = (EnumTipoProcessoWebService)32;
        private const EnumTipoProcessoWebService ProcessoWebServiceBaixaDeBackupVan = (EnumTipoProcessoWebService)33;

        /// <summary>
        /// All collaborators are injected. The filter objects and _integracaoVanOnline are single
        /// shared instances that each call mutates, so one service instance must not run two
        /// operations at the same time.
        /// </summary>
        private readonly ITodosOsHistoricoIntegracaoVanApi _todosOsHistoricoIntegracaoVanApi;
        private readonly IFiltroHistoricoIntegracaoVanApiPorBanco _filtroHistoricoIntegracaoVanApiPorBanco;
        private readonly IFiltroHistoricoIntegracaoVanApiPorProcesso _filtroHistoricoIntegracaoVanApiPorProcesso;
        private readonly IFiltroHistoricoIntegracaoVanApiPorStatus _filtroHistoricoIntegracaoVanApiPorStatus;
        private readonly IFiltroHistoricoIntegracaoVanApiPorDataArquivo _filtroHistoricoIntegracaoVanApiPorDataArquivo;
        private readonly IFiltroHistoricoIntegracaoVanApiPorDataProcesso _filtroHistoricoIntegracaoVanApiPorDataProcesso;
        private readonly IServicoDeArquivo _servicoDeArquivo;
        private readonly IServicoDeInfraArquivo _servicoDeInfraArquivo;
        /// <summary>
        /// Carries both sides of each web-service call. Going in are the process, bank data,
        /// period, credentials, token and Contas. Coming back are the Token and ValidadeToken after
        /// a send, the downloaded ArquivosVan list, and the error flag that the send path reads
        /// back from the documents it passed in.
        /// </summary>
        private readonly IIntegracaoVanOnline _integracaoVanOnline;
        private readonly IServicoVanOnlineApi _servicoVanOnlineApi;
        private readonly IUsuarioConectado _usuarioConectado;
        private readonly IServicoDeContratoBancario _servicoDeContratoBancario;
        private readonly IServicoDoContrato _servicoDoContrato;
        /// <summary>
        /// Used only by ProcessarRetornoAutomatico. There, MontaLista fills its
        /// OrigemDeIntegracaoVanApi list, which is then handed to ProcessarRetorno.
        /// </summary>
        private readonly IFabricaDeOrigemIntegracaoVanApi _fabricaDeOrigemIntegracaoVanApi;
        /// <summary>
        /// Used only by Salvar, to wrap each batch of history writes in one transaction.
        /// </summary>
        private readonly IControleDeTransacao _controleDeTransacao;

        /// <summary>
        /// Stores each collaborator as given, with no null checks. A missing dependency only shows
        /// up when the flow that uses it runs.
        /// </summary>
        public ServicoIntegracaoVanApi(ITodosOsHistoricoIntegracaoVanApi todosOsHistoricoIntegracaoVanApi, IFiltroHistoricoIntegracaoVanApiPorBanco filtroHistoricoIntegracaoVanApiPorBanco, IFiltroHistoricoIntegracaoVanApiPorProcesso filtroHistoricoIntegracaoVanApiPorProcesso, IFiltroHistoricoIntegracaoVanApiPorStatus filtroHistoricoIntegracaoVanApiPorStatus, IFiltroHistoricoIntegracaoVanApiPorDataArquivo filtroHistoricoIntegracaoVanApiPorDataArquivo, IFiltroHistoricoIntegracaoVanApiPorDataProcesso filtroHistoricoIntegracaoVanApiPorDataProcesso, IServicoDeArquivo servicoDeArquivo, IServicoDeInfraArquivo servicoDeInfraArquivo, IIntegracaoVanOnline integracaoVanOnline, IServicoVanOnlineApi servicoVanOnlineApi, IUsuarioConectado usuarioConectado, IServicoDeContratoBancario servicoDeContratoBancario, IServicoDoContrato servicoDoContrato, IFabricaDeOrigemIntegracaoVanApi fabricaDeOrigemIntegracaoVanApi, IControleDeTransacao controleDeTransacao)
        {
            this._todosOsHistoricoIntegracaoVanApi = todosOsHistoricoIntegracaoVanApi;
            this._filtroHistoricoIntegracaoVanApiPorBanco = filtroHistoricoIntegracaoVanApiPorBanco;
            this._filtroHistoricoIntegracaoVanApiPorProcesso = filtroHistoricoIntegracaoVanApiPorProcesso;
            this._filtroHistoricoIntegracaoVanApiPorStatus = filtroHistoricoIntegracaoVanApiPorStatus;
            this._filtroHistoricoIntegracaoVanApiPorDataArquivo = filtroHistoricoIntegracaoVanApiPorDataArquivo;
            this._filtroHistoricoIntegracaoVanApiPorDataProcesso = filtroHistoricoIntegracaoVanApiPorDataProcesso;
            this._servicoDeArquivo = servicoDeArquivo;
            this._servicoDeInfraArquivo = servicoDeInfraArquivo;
            this._integracaoVanOnline = integracaoVanOnline;
            this._servicoVanOnlineApi = servicoVanOnlineApi;
            this._usuarioConectado = usuarioConectado;
            this._servicoDeContratoBancario = servicoDeContratoBancario;
            this._servicoDoContrato = servicoDoContrato;
            this._fabricaDeOrigemIntegracaoVanApi = fabricaDeOrigemIntegracaoVanApi;
            this._controleDeTransacao = controleDeTransacao;
        }

        /// <summary>
        /// When true, the service is running unattended. Empty configuration and accumulated
        /// download errors are then only logged, not thrown.
        /// </summary>
        public bool ChamadoPeloServico { get; set; }

        /// <summary>
        /// Assigned only by ProcessarRetornoAutomatico. In interactive use it stays null and every
        /// log call is skipped.
        /// </summary>
        private Action<string, object> LogErroServico { get; set; }

        /// <summary>
        /// Reads one history record. With comArquivo, it also loads the file content through
        /// ArquivoId. A null record makes that second step throw.
        /// </summary>
        public HistoricoIntegracaoVanApi ObterPor(int id, bool comArquivo = false)
        {
            var titulo = this._todosOsHistoricoIntegracaoVanApi.ObterPor(id);
            if (!comArquivo) return titulo;

            // The file is looked up by the record's ArquivoId and attached only to the returned
            // instance; nothing is written back.
            titulo.Arquivo = this._servicoDeArquivo.ObterPor(titulo.ArquivoId);
            return titulo;
        }

        /// <summary>
        /// Runs the history query with the combination of filters built from the screen criteria.
        /// </summary>
        public List<HistoricoIntegracaoVanApi> ObterPor(FiltroHistoricoIntegracaoVanApi filtro)
        {
            // The array keeps the order in which the filters were built. Bank, process and status
            // come first when they are set, followed by the file-date and processing-date filters,
            // which are always present.
            var filtrosAplicados = this.ObterFiltros(filtro);
            return this._todosOsHistoricoIntegracaoVanApi.ObterPor(filtrosAplicados.ToArray());
        }

        /// <summary>
        /// The filters are shared instances that are reconfigured on every call, so a list built
        /// earlier is overwritten by the next call. The bank, process and status filters are added
        /// only when the user narrowed them. The two date filters are always added, even when their
        /// bounds are unset.
        /// </summary>
        private List<IFiltroHistoricoIntegracaoVanApi> ObterFiltros(FiltroHistoricoIntegracaoVanApi filtro)
        {
            var filtrosAplicados = new List<IFiltroHistoricoIntegracaoVanApi>();

            if (!string.IsNullOrEmpty(filtro.Banco))
            {
                // A value made only of spaces passes the IsNullOrEmpty check and is trimmed to an
                // empty code, so the bank filter is still added, with an empty BancoCodigo.
                this._filtroHistoricoIntegracaoVanApiPorBanco.BancoCodigo = filtro.Banco?.Trim();
                filtrosAplicados.Add(this._filtroHistoricoIntegracaoVanApiPorBanco);
            }

            // The value 0 of ProcessoVanEnum means "any process" here. It is compared as an int
            // because filtro.ProcessoVan is numeric.
            if (filtro.ProcessoVan != ((ProcessoVanEnum)0).To<int>())
            {
                this._filtroHistoricoIntegracaoVanApiPorProcesso.ProcessoVan = filtro.ProcessoVan;
                filtrosAplicados.Add(this._filtroHistoricoIntegracaoVanApiPorProcesso);
            }

            if (filtro.Status != StatusProcessamentoVanEnum.Todos)
            {
                // The status filter receives the numeric value of the enum, so its Status field is
                // read in terms of StatusProcessamentoVanEnum numbers.
                this._filtroHistoricoIntegracaoVanApiPorStatus.Status = (int)filtro.Status;
                filtrosAplicados.Add(this._filtroHistoricoIntegracaoVanApiPorStatus);
            }

            // Both bounds of each date filter are passed through as they are, whether set or not.
            // How an unset bound narrows the query is up to the filter object.
            this._filtroHistoricoIntegracaoVanApiPorDataArquivo.DataDeInicio = filtro.DataArquivoIni;
            this._filtroHistoricoIntegracaoVanApiPorDataArquivo.DataDeTermino = filtro.DataArquivoFin;
            filtrosAplicados.Add(this._filtroHistoricoIntegracaoVanApiPorDataArquivo);

            this._filtroHistoricoIntegracaoVanApiPorDataProcesso.DataDeInicio = filtro.DataProcessoIni;
            this._filtroHistoricoIntegracaoVanApiPorDataProcesso.DataDeTermino = filtro.DataProcessoFin;
            filtrosAplicados.Add(this._filtroHistoricoIntegracaoVanApiPorDataProcesso);
            return filtrosAplicados;
        }

        /// <summary>
        /// Writes every record in a single transaction, either all or none. Id &gt; 0 means the
        /// record already exists and is updated. Otherwise it is inserted. If any write throws,
        /// Complete is never reached and the whole batch is rolled back.
        /// </summary>
        private void Salvar(List<HistoricoIntegracaoVanApi> historicosIntegracaoVan)
        {
            using (var transacao = this._controleDeTransacao.Crie())
            {
                // Each record is written through a one-element list. This lets inserts and updates
                // be mixed in one batch while keeping the given order. An empty list opens and
                // completes a transaction with no writes.
                historicosIntegracaoVan.ForEach(h =>
                {
                    // A resend passes a copy made by Copy2. It is updated when the copy carries an
                    // Id above 0 and inserted when its Id is 0 or less.
                    if(h.Id > 0)
                    {
                        this._todosOsHistoricoIntegracaoVanApi.Atualizar(new List<HistoricoIntegracaoVanApi>() { h });
                    }
                    else
                    {
                        this._todosOsHistoricoIntegracaoVanApi.Incluir(new List<HistoricoIntegracaoVanApi>() { h});
                    }
                });
                transacao.Complete();
            }
        }

        /// <summary>
        /// Sends every pending collection or payment history, grouped by (process, contract).
        /// Contracts and VANs are loaded in bulk up front so the loop does not query per record.
        /// Each history is retried individually through the overloads below, which record the
        /// result, so one failure does not stop the others.
        /// </summary>
        public void ProcessarEnvio(List<HistoricoIntegracaoVanApi> historicoIntegracaoVanApis, Action<int, int, string> barraDeProgresso = null)
        {
            var listaProcessoVan = new List<ProcessoVanEnum> { ProcessoVanEnum.EnvioDeArquivoCobranca, ProcessoVanEnum.EnvioDeArquivosPagamentos };
            // Only histories with status Pendente and a send process are eligible. Processed
            // records and download records passed in are ignored.
            var porContratoPorProcesso = historicoIntegracaoVanApis.Where(x => listaProcessoVan.Contains(x.ProcessoVanEnum) && x.StatusEnum == StatusProcessamentoVanEnum.Pendente).GroupBy(x => new { x.ProcessoVanEnum, x.ContratoId }).ToList();

            // Each group key holds one (process, contract) pair, so these lists contain each
            // contract code once per process. They drive the two bulk lookups below.
            var contratoCobrancaCodigos = porContratoPorProcesso.Where(x => x.Key.ProcessoVanEnum == ProcessoVanEnum.EnvioDeArquivoCobranca).Select(x => x.Key.ContratoId).ToList();
            var contratoPagamentoCodigos = porContratoPorProcesso.Where(x => x.Key.ProcessoVanEnum == ProcessoVanEnum.EnvioDeArquivosPagamentos).Select(x => x.Key.ContratoId).ToList();

            // The true argument asks for collection contracts integrated with the VAN API. A
            // contract left out of the result yields a null contratoCobranca below.
            var contratosDeCobrancaIntegradosComApiDaVan = this._servicoDeContratoBancario.ObterPor(contratoCobrancaCodigos, true);
            // Payment contracts are fetched by code alone, with no integration flag. A code not
            // returned leaves contratoDePagamento null for its group.
            var cacheContratoPagamento = this._servicoDoContrato.ObterPor(contratoPagamentoCodigos.ToArray());
            var vanOnlineApis = new List<int>();
            // VAN codes from both contract kinds are gathered so that a single ObterPor call loads
            // every VAN the loop needs. Repeated codes are passed as they are.
            vanOnlineApis.AddRange(contratosDeCobrancaIntegradosComApiDaVan.Select(x => x.VanApiCodigo));
            vanOnlineApis.AddRange(cacheContratoPagamento.Select(x => x.VanApiCodigo));
            var vanOnlineApi = this._servicoVanOnlineApi.ObterPor(vanOnlineApis);

            // The first progress total is the number of groups. Inside each group the bar is reset
            // with the number of histories in that group.
            barraDeProgresso?.Invoke(0, porContratoPorProcesso.Count, "Iniciando o processamento de Envio de arquivos para as VANs..Aguarde..");
            // Groups run in the order in which GroupBy first met each (process, contract) pair in
            // the input list. Within a group, histories keep their input order.
            foreach (var grupo in porContratoPorProcesso)
            {
                if (grupo.Key.ProcessoVanEnum == ProcessoVanEnum.EnvioDeArquivoCobranca)
                {
                    var progressoAtual = 0;
                    // If the contract is not found, the group is skipped and its histories stay
                    // Pendente.
                    var contratoCobranca = contratosDeCobrancaIntegradosComApiDaVan.FirstOrDefault(x => x.Codigo == grupo.Key.ContratoId);
                    if (contratoCobranca == null) continue;
                    // If the contract's VAN is not among the preloaded ones, this is null. The
                    // per-file call then looks the VAN up again by the contract's VanApiCodigo and
                    // throws if it is still missing.
                    var vanApiDoContrato = vanOnlineApi.FirstOrDefault(x => x.Id == contratoCobranca?.VanApiCodigo);
                    var historicos = grupo.ToList();
                    // All files of the group are loaded in one query. Histories that point to the
                    // same ArquivoId each receive that same file.
                    var arquivosDosHistoricos = this._servicoDeArquivo.ObterTodosPor(historicos.Select(x => x.ArquivoId).ToList());
                    historicos.ForEach(hist =>
                    {
                        progressoAtual++;
                        // The per-file call also reports (0, 1, ...) before sending, so the bar
                        // alternates between this group position and a single step.
                        barraDeProgresso?.Invoke(progressoAtual, historicos.Count, "Enviando o arquivo de cobrança [" + hist.NomeDoArquivo + "], para a VAN [" + vanApiDoContrato?.DescricaoApi + "] ..Aguarde..");
                        // Matches the loaded file by ArquivoId. If the file no longer exists, the
                        // list is empty and the send goes out with no document.
                        var arquivos = arquivosDosHistoricos.Where(x => x.Id == hist.ArquivoId).ToList();
                        // Because contratoCobranca is typed ContratoBancario, this resolves to the
                        // collection overload. Passing hist makes that overload take the resend
                        // path, which saves a copy of this record instead of creating new ones.
                        this.ProcessarEnvio(contratoCobranca, arquivos, vanApiDoContrato, hist, barraDeProgresso);
                    });
                }
                else
                {
                    var progressoAtual = 0;
                    // Resolved from the bulk-loaded payment contracts by code. The
                    // ContratoBancarioDePagamento type of this variable selects the payment
                    // overload of ProcessarEnvio below.
                    var contratoDePagamento = cacheContratoPagamento.FirstOrDefault(x => x.Codigo == grupo.Key.ContratoId);
                    var vanApiDoContrato = vanOnlineApi.FirstOrDefault(x => x.Id == contratoDePagamento?.VanApiCodigo);
                    var historicos = grupo.ToList();
                    var arquivosDosHistoricos = this._servicoDeArquivo.ObterTodosPor(historicos.Select(x => x.ArquivoId).ToList());
                    historicos.ForEach(hist =>
                    {
                        progressoAtual++;
                        barraDeProgresso?.Invoke(progressoAtual, historicos.Count, "Enviando o arquivo de Pagamento [" + hist.NomeDoArquivo + "], para a VAN [" + vanApiDoContrato?.DescricaoApi + "] ..Aguarde..");
                        var arquivos = arquivosDosHistoricos.Where(x => x.Id == hist.ArquivoId).ToList();
                        this.ProcessarEnvio(contratoDePagamento, arquivos, vanApiDoContrato, hist, barraDeProgresso);
                    });
                }
            }
        }

        /// <summary>
        /// Metodo para processar o arquivo de cobrança de um contrato no processo de envio de arquivos para as VANs.
        /// </summary>
        public Tuple<bool, string> ProcessarEnvio(ContratoBancario contrato, List<Arquivo> arquivos, VanOnlineApi vanOnlineApi = null, HistoricoIntegracaoVanApi historicoIntegracaoVanApi = null, Action<int, int, string> barraDeProgresso = null)
        {

            // Thrown before the try block, so for a contract not set up for the API, no temp file
            // is written and no history is recorded.
            if (!contrato.IntegracaoVanApi) throw new Exception($@"Contrato de Cobrança Nº [{contrato.Codigo}] não configurado para Integração com VAN por API");

            // The VAN preloaded by the batch caller avoids one query. Individual calls look the
            // VAN up by the contract.
            vanOnlineApi = vanOnlineApi ?? this._servicoVanOnlineApi.ObterPor(contrato.VanApiCodigo);
            // Also outside the try, so a missing VAN leaves every history untouched, and the
            // exception reaches the caller as it is.
            if (vanOnlineApi == null)
            {
                throw new Exception($@"A VAN de Codigo [{contrato.VanApiCodigo}], Contrato de Cobrança Nº [{contrato.Codigo}] encontrada para integração via API");
            }

            // Send parameters use today's date as the period. The shared integration object
            // carries the state of the previous call until it is refilled here.
            this.PreencherIntegracaoVanOnline(vanOnlineApi, this._integracaoVanOnline, ProcessoVanEnum.EnvioDeArquivoCobranca, contrato.BancoNumero, contrato.Agencia, contrato.Conta, DateTime.Today, DateTime.Today);

            // msgErro is assigned only in the catch block. The success path returns from inside
            // the try, so the final return is reached only after a failure.
            string msgErro;
            // Writes each file to the temp folder before the call. These copies are deleted in
            // every branch below so nothing stays on disk.
            var docs = this.ConverteArquivoEmArquivoVan(this._integracaoVanOnline, arquivos);
            List<HistoricoIntegracaoVanApi> historicos;
            try
            {
                barraDeProgresso?.Invoke(0, 1, "Enviando o(s) arquivo(s) para a VAN [" + vanOnlineApi.DescricaoApi + "], Aguarde...");
                // Clears results left by an earlier operation on the same shared instance.
                this._integracaoVanOnline.ArquivosVan.Clear();
                // The resend branch below reads ErroNoProcesso from these same ArquivoVan
                // instances after the call. That flag is how a per-file rejection becomes visible
                // here even when no exception is thrown.
                this._integracaoVanOnline.ProcessarNoWebService(docs, ProcessoWebServiceEnvioVan);

                // Some VANs return a new token. It is persisted so the next call can reuse it
                // instead of authenticating again.
                if (vanOnlineApi.IntegracaoVanOnlineApi.ExibirGravarValidadeToken)
                {
                    // The values are read from the integration object after the call and copied
                    // onto the VAN object. Later files in the same batch reuse that preloaded VAN
                    // instance, so they start from the new token.
                    vanOnlineApi.ValidadeTokenApi = this._integracaoVanOnline.ValidadeToken;
                    vanOnlineApi.TokenApi = this._integracaoVanOnline.Token;
                    this._servicoVanOnlineApi.AtualizarToken(vanOnlineApi);
                }

                historicos = new List<HistoricoIntegracaoVanApi>();
                // Without a history (first send), new records are created, one per file. With a
                // history (resend), a copy of that record is saved with the new result.
                if (historicoIntegracaoVanApi == null)
                {
                    // Status is Processado for every file here. A per-file error flag raised by
                    // the VAN is still stored in ErroProcessamento and LogProcessamento by
                    // ObterHistoricoIntegracaoApi.
                    historicos = this.ObterHistoricoIntegracaoApi(arquivos, docs, StatusProcessamentoVanEnum.Processado, contrato.Codigo, contrato.DiretorioParaRemessa);
                    // The temp files are removed before Salvar runs, so they are gone even if
                    // saving the histories then fails.
                    docs.ForEach(f => this._servicoDeInfraArquivo.Remover((f as ArquivoVan)?.FilePath));
                }
                else
                {
                    // In the batch flow, a resend carries one file per call, so only the first
                    // document is checked. With an empty arquivos list, f is null, and the copy is
                    // marked Processado with no error and a null log.
                    var f = (ArquivoVan)docs.FirstOrDefault();
                    var hist = historicoIntegracaoVanApi.Copy2();
                    // The call may complete yet flag the document with an error. In that case the
                    // record stays Pendente to be resent.
                    hist.StatusEnum = f?.ErroNoProcesso == true ? StatusProcessamentoVanEnum.Pendente : StatusProcessamentoVanEnum.Processado;
                    hist.Usuario = this._usuarioConectado.UserName;
                    hist.ErroProcessamento = f?.ErroNoProcesso ?? false;
                    hist.LogProcessamento = f?.MensagemErro;
                    hist.DataProcesso = DateTime.Now;
                    historicos.Add(hist);
                    this._servicoDeInfraArquivo.Remover(f?.FilePath);
                }

                this.Salvar(historicos);
                // Item1 false means success, with an empty message. The catch path returns true
                // together with the exception text.
                return new Tuple<bool, string>(false, string.Empty);
            }
            catch (Exception ex)
            {
                // Any exception from the web service, the token update, history building or Salvar
                // in the try lands here. If that Salvar failed, a second set of histories, marked
                // Pendente, is built and saved below.
                msgErro = ex.Message;
                docs.ForEach(f =>
                {
                    // Every document is marked failed with the same message.
                    // ObterHistoricoIntegracaoApi then stores ErroProcessamento true and that text
                    // on each new record.
                    var v = (ArquivoVan)f;
                    v.ErroNoProcesso = true;
                    v.MensagemErro = ex.Message;
                });

                historicos = new List<HistoricoIntegracaoVanApi>();
                if (historicoIntegracaoVanApi == null)
                {
                    // A failed first send still creates histories, with status Pendente, so those
                    // files can be picked up by a later ProcessarEnvio batch for resending.
                    historicos = this.ObterHistoricoIntegracaoApi(arquivos, docs, StatusProcessamentoVanEnum.Pendente, contrato.Codigo, contrato.DiretorioParaRemessa);
                    docs.ForEach(f => this._servicoDeInfraArquivo.Remover((f as ArquivoVan)?.FilePath));
                }
                else
                {
                    var hist = historicoIntegracaoVanApi.Copy2();
                    hist.StatusEnum = StatusProcessamentoVanEnum.Pendente;
                    hist.Usuario = this._usuarioConectado.UserName;
                    hist.ErroProcessamento = true;
                    hist.LogProcessamento = msgErro;
                    hist.DataProcesso = DateTime.Now;
                    historicos.Add(hist);
                    var f = (ArquivoVan)docs.FirstOrDefault();
                    this._servicoDeInfraArquivo.Remover(f?.FilePath);
                }
                // Nothing surrounds the catch block, so if this save throws, the exception leaves
                // the method and no result tuple is returned.
                this.Salvar(historicos);
            }

            return new Tuple<bool, string>(true, msgErro);
        }

        /// <summary>
        /// Metodo que converte um arquivo do tipo [Arquivo] em [ArquivoVan].
        /// </summary>
        private List<IDocumento> ConverteArquivoEmArquivoVan(IIntegracaoVanOnline integracaoVanOnline, List<Arquivo> arquivos)
        {
            var arquivosVan = new List<IDocumento>();
            arquivos.ForEach(arq =>
            {
                // The temp path uses only the file name. Two files with the same Nome therefore
                // share one temp path, and the later write replaces the earlier file.
                var topPath = Path.Combine(Path.GetTempPath(), arq.Nome);
                this._servicoDeInfraArquivo.EscreverArquivo(topPath, arq.Conteudo);

                // Bank, agency, account and process are copied from the integration object, so
                // PreencherIntegracaoVanOnline must run before this conversion, as both send
                // overloads do. DataArquivo is text in day/month/year order; for send processes
                // the history takes its date from Arquivo.Data instead.
                var f = new ArquivoVan
                {
                    ProcessoVan = integracaoVanOnline.ProcessoVan,
                    FileName = arq.Nome,
                    FilePath = topPath,
                    Banco = integracaoVanOnline.BancoCodigo,
                    Agencia = integracaoVanOnline.Agencia,
                    ContaBancaria = integracaoVanOnline.ContaBancaria,
                    DataArquivo = arq.Data.ToString("dd/MM/yyyy"),
                    ErroNoProcesso = false,
                    MensagemErro = string.Empty
                };
                arquivosVan.Add(f);
            });
            return arquivosVan;
        }

        /// <summary>
        /// Metodo que preenche o objeto de integração com a VAN para processar o envio e o retorno de arquivos. 
        /// </summary>
        private void PreencherIntegracaoVanOnline(VanOnlineApi vanOnlineApi, IIntegracaoVanOnline integracaoVanOnline, ProcessoVanEnum processoVanEnum, string banco, string agencia, string contaBancaria, DateTime dataInicial, DateTime dataFinal, ExtratoConfiguracao extratoConfiguracao = null)
        {
            // Every field set below is overwritten on each call, which is what lets one shared
            // integration object serve successive operations. CodigoApi takes the VAN's VersaoApi,
            // and ObterHistoricoIntegracaoApi later copies it into each history row.
            integracaoVanOnline.CodigoApi = vanOnlineApi.VersaoApi;
            integracaoVanOnline.ProcessoVan = processoVanEnum;
            // Null bank, agency and account become empty strings. Callers that do not work per
            // account pass string.Empty directly.
            integracaoVanOnline.BancoCodigo = banco ?? "";
            integracaoVanOnline.Agencia = agencia ?? "";
            integracaoVanOnline.ContaBancaria = contaBancaria ?? "";
            integracaoVanOnline.DataInicial = dataInicial;
            integracaoVanOnline.DataFinal = dataFinal;

            integracaoVanOnline.TipoDeAmbiente = vanOnlineApi.TipoAmbienteApiEnum;
            integracaoVanOnline.ChaveAutenticacao1 = vanOnlineApi.ChaveAutenticacao1Api;
            integracaoVanOnline.ChaveAutenticacao2 = vanOnlineApi.ChaveAutenticacao2Api;
            integracaoVanOnline.ChaveAutenticacao3 = vanOnlineApi.ChaveAutenticacao3Api;
            // The stored token and its validity go in with the request. After a send, the caller
            // may read replaced values back from these same properties.
            integracaoVanOnline.Token = vanOnlineApi.TokenApi;
            integracaoVanOnline.ValidadeToken = vanOnlineApi.ValidadeTokenApi;
            integracaoVanOnline.WsUriRegistro = vanOnlineApi.UrlProcessoApi;
            integracaoVanOnline.WsUriToken = vanOnlineApi.UrlTokenApi;

            // Contas is assigned only when a statement configuration is given. Otherwise the list
            // from the previous statement call stays on the shared object.
            if (extratoConfiguracao != null)
            {
                var identificacoesContaCorrente = new List<IIdentificacaoDaContaCorrente>();
                extratoConfiguracao.Contas.ForEach(conta =>
                {
                    // Each account produces exactly one identification, added in the order of
                    // extratoConfiguracao.Contas. An agency without a dash is kept whole. Agencia
                    // and Conta must not be null, since Split and Replace are called on them.
                    var temp = new List<IIdentificacaoDaContaCorrente>();
                    // Example: agency "1234-5" becomes "1234", and account "98765-0" becomes
                    // "987650".
                    var identificacaoDaContaCorrente = new IdentificacaoDaContaCorrente
                    {
                        NumeroDaAgencia = conta.Agencia.Split('-')[0],
                        NumeroDaConta = conta.Conta.Replace("-", "")
                    };

                    temp.Add(identificacaoDaContaCorrente);

                    identificacoesContaCorrente.AddRange(temp);
                });

                integracaoVanOnline.Contas = identificacoesContaCorrente;
            }
            // When a certificate is required but not loaded, an exception is raised before any
            // call to the VAN.
            if (vanOnlineApi.IntegracaoVanOnlineApi.HabilitaCertificado)
            {
                PreencherCertificadoSeNecessario(vanOnlineApi, integracaoVanOnline);
            }
        }

        /// <summary>
        /// Metodo que interpreta um arquivo para gerar os registros referente ao arquivo de historico para as rotinas de envio e retorno de arquivos para as VANs.
        /// </summary>
        private List<HistoricoIntegracaoVanApi> ObterHistoricoIntegracaoApi(List<Arquivo> arquivos, List<IDocumento> arquivosVan, StatusProcessamentoVanEnum statusProcesso, int contratoCodigo, string diretorioOrigemDestino)
        {

            var historicos = new List<HistoricoIntegracaoVanApi>();
            // One history is built per document, and each document is matched to its Arquivo by
            // exact file name. With no match, ArquivoId is 0, NomeDoArquivo is empty, and for
            // sends the date falls back to the current time.
            arquivosVan.ForEach(arv =>
            {
                var arqv = (ArquivoVan)arv;
                var arq = arquivos.FirstOrDefault(x => x.Nome == arqv.FileName);
                var arqId = arq?.Id ?? 0;
                // A matched Arquivo with Id 0 or less is saved first, so the history can reference
                // it. This write happens outside the transaction that Salvar opens later for the
                // histories.
                if (arq != null && arqId <= 0)
                {
                    arqId = this._servicoDeArquivo.Salvar(arq);
                }

                // For sends, the file date comes from Arquivo.Data. For other processes, it comes
                // from the dd/MM/yyyy text in DataArquivo, parsed with pt-BR culture. An empty or
                // malformed text makes Convert throw.
                var processosConlictantesDeData = new List<ProcessoVanEnum> { ProcessoVanEnum.EnvioDeArquivoCobranca, ProcessoVanEnum.EnvioDeArquivosPagamentos };
                var arqDataProcesso = arq?.Data ?? DateTime.Now;
                if (!processosConlictantesDeData.Contains(arqv.ProcessoVan))
                {
                    arqDataProcesso = Convert.ToDateTime(arqv.DataArquivo, new CultureInfo("pt-BR"));
                }

                // CodigoApi is read from the shared integration object, not from the document, so
                // it reflects the last PreencherIntegracaoVanOnline call. Usuario is the connected
                // user's name.
                var hist = new HistoricoIntegracaoVanApi
                {
                    Agencia = arqv.Agencia ?? "",
                    Contabancaria = arqv.ContaBancaria ?? "",
                    Banco = arqv.Banco,
                    Usuario = this._usuarioConectado.UserName,
                    ArquivoId = arqId,
                    StatusEnum = statusProcesso,
                    CodigoApi = this._integracaoVanOnline.CodigoApi,
                    ContratoId = contratoCodigo,
                    DataArquivo = arqDataProcesso,
                    ProcessoVanEnum = arqv.ProcessoVan,
                    DataProcesso = DateTime.Now,
                    DiretorioDoArquivo = diretorioOrigemDestino,
                    NomeDoArquivo = arq?.Nome ?? string.Empty,
                    ErroProcessamento = arqv.ErroNoProcesso,
                    LogProcessamento = arqv.MensagemErro
                };
                historicos.Add(hist);
            });

            return historicos;
        }

        /// <summary>
        /// The check repeats the caller's condition so the method can be called on its own. It only
        /// validates that a certificate is present and never loads one.
        /// </summary>
        private static void PreencherCertificadoSeNecessario(VanOnlineApi vanOnlineApi, IIntegracaoVanOnline integracaoVanOnline)
        {

            if (!vanOnlineApi.IntegracaoVanOnlineApi.HabilitaCertificado) return;

            if (integracaoVanOnline.Certificado == null) throw new Exception($@"Erro: Não foi possivel carregar o Certifciado de Código [{vanOnlineApi.CertificadoApi}], Vinculado a VAN [{vanOnlineApi.Id} - {vanOnlineApi.DescricaoApi}] não foi encontrado!");
        }

        /// <summary>
        /// Metodo para processar o arquivo de pagamento de um contrato no processo de envio de arquivos para as VANs.
        /// </summary>
        public Tuple<bool, string> ProcessarEnvio(ContratoBancarioDePagamento contrato, List<Arquivo> arquivos, VanOnlineApi vanOnlineApi = null, HistoricoIntegracaoVanApi historicoIntegracaoVanApi = null, Action<int, int, string> barraDeProgresso = null)
        {
            // Follows the collection overload step by step. Only the contract fields differ:
            // CodigoDoBanco and ContaCorrente for bank and account, DiretorioPadraoDeRemessa as
            // the history folder, and EnvioDeArquivosPagamentos as the process.
            if (!contrato.IntegracaoVanApi) throw new Exception($@"Contrato de Pagamento Nº [{contrato.Codigo}] não configurado para Integração com VAN por API");

            vanOnlineApi = vanOnlineApi ?? this._servicoVanOnlineApi.ObterPor(contrato.VanApiCodigo);
            if (vanOnlineApi == null)
            {
                throw new Exception($@"A VAN de Codigo [{contrato.VanApiCodigo}], Contrato de Pagamento Nº [{contrato.Codigo}] encontrada para integração via API");
            }

            // The process set here is what ConverteArquivoEmArquivoVan copies into each document,
            // so these histories are recorded as payment sends.
            this.PreencherIntegracaoVanOnline(vanOnlineApi, this._integracaoVanOnline, ProcessoVanEnum.EnvioDeArquivosPagamentos, contrato.CodigoDoBanco, contrato.Agencia, contrato.ContaCorrente, DateTime.Today, DateTime.Today);

            string msgErro;
            var docs = this.ConverteArquivoEmArquivoVan(this._integracaoVanOnline, arquivos);
            List<HistoricoIntegracaoVanApi> historicos;
            try
            {

                barraDeProgresso?.Invoke(0, 1, "Enviando o(s) arquivo(s) para a VAN [" + vanOnlineApi.DescricaoApi + "], Aguarde...");
                this._integracaoVanOnline.ArquivosVan.Clear();
                // Uses the same web-service send code as collection. The process set above is what
                // tells the two apart.
                this._integracaoVanOnline.ProcessarNoWebService(docs, ProcessoWebServiceEnvioVan);

                if (vanOnlineApi.IntegracaoVanOnlineApi.ExibirGravarValidadeToken)
                {
                    vanOnlineApi.ValidadeTokenApi = this._integracaoVanOnline.ValidadeToken;
                    vanOnlineApi.TokenApi = this._integracaoVanOnline.Token;
                    this._servicoVanOnlineApi.AtualizarToken(vanOnlineApi);
                }

                historicos = new List<HistoricoIntegracaoVanApi>();
                if (historicoIntegracaoVanApi == null)
                {
                    historicos = this.ObterHistoricoIntegracaoApi(arquivos, docs, StatusProcessamentoVanEnum.Processado, contrato.Codigo, contrato.DiretorioPadraoDeRemessa);
                    docs.ForEach(f => this._servicoDeInfraArquivo.Remover((f as ArquivoVan)?.FilePath));
                }
                else
                {
                    var f = (ArquivoVan)docs.FirstOrDefault();
                    var hist = historicoIntegracaoVanApi.Copy2();
                    // Example: the VAN accepts the call but flags the file, so ErroNoProcesso is
                    // true. The copy then stays Pendente, with the VAN's message in
                    // LogProcessamento.
                    hist.StatusEnum = f?.ErroNoProcesso == true ? StatusProcessamentoVanEnum.Pendente : StatusProcessamentoVanEnum.Processado;
                    hist.Usuario = this._usuarioConectado.UserName;
                    hist.ErroProcessamento = f?.ErroNoProcesso ?? false;
                    hist.LogProcessamento = f?.MensagemErro;
                    hist.DataProcesso = DateTime.Now;
                    historicos.Add(hist);
                    this._servicoDeInfraArquivo.Remover(f?.FilePath);
                }

                this.Salvar(historicos);
                return new Tuple<bool, string>(false, string.Empty);
            }
            catch (Exception ex)
            {
                msgErro = ex.Message;
                docs.ForEach(f =>
                {
                    var v = (ArquivoVan)f;
                    v.ErroNoProcesso = true;
                    v.MensagemErro = ex.Message;
                });

                historicos = new List<HistoricoIntegracaoVanApi>();
                if (historicoIntegracaoVanApi == null)
                {
                    // As in the collection overload, a failed first send records Pendente
                    // histories for every file in arquivos.
                    historicos = this.ObterHistoricoIntegracaoApi(arquivos, docs, StatusProcessamentoVanEnum.Pendente, contrato.Codigo, contrato.DiretorioPadraoDeRemessa);
                    docs.ForEach(f => this._servicoDeInfraArquivo.Remover((f as ArquivoVan)?.FilePath));
                }
                else
                {
                    var hist = historicoIntegracaoVanApi.Copy2();
                    hist.StatusEnum = StatusProcessamentoVanEnum.Pendente;
                    hist.Usuario = this._usuarioConectado.UserName;
                    hist.ErroProcessamento = true;
                    hist.LogProcessamento = msgErro;
                    hist.DataProcesso = DateTime.Now;
                    historicos.Add(hist);
                    var f = (ArquivoVan)docs.FirstOrDefault();
                    this._servicoDeInfraArquivo.Remover(f?.FilePath);
                }
                this.Salvar(historicos);
            }

            return new Tuple<bool, string>(true, msgErro);
        }

        /// <summary>
        /// Metodo para processar o retorno de arquivos de cobrança, pagamentos, DDA e extratos das VANs.
        /// </summary>
        public void ProcessarRetorno(List<OrigemDeIntegracaoVanApi> origensIntegracaoVan, Action<int, int, string> barraDeProgresso = null)
        {

            // With an empty list when running as the service, execution continues and simply finds
            // nothing to process.
            if (!origensIntegracaoVan.Any())
            {
                var mensagemSemProcesso = "Nenhum processo configurado para intregração com VAN via API";
                LogErroServico?.Invoke(mensagemSemProcesso, null);
                if (!this.ChamadoPeloServico) throw new Exception(mensagemSemProcesso);
            }
            #region Processo de Cobranca - Vans online      

            // Splitting by process confines each block to its own origin type. Origins with any
            // other process are ignored by the first three blocks, and the statement list is built
            // further down.
            var listaRetornos = origensIntegracaoVan.Where(x => x.ProcessoVanEnum == ProcessoVanEnum.BaixaArquivoCobranca).ToList();
            var listaRetornosDePagamentos = origensIntegracaoVan.Where(x => x.ProcessoVanEnum == ProcessoVanEnum.BaixaArquivosPagamentos).ToList();

            var msg = "Aguarde...Iniciando processo de downlaods dos arquivos da VAN";
            // The first total counts all origins, but each block then reports against the size of
            // its own list, so the bar restarts per block.
            barraDeProgresso?.Invoke(0, origensIntegracaoVan.Count, msg);
            LogErroServico?.Invoke(msg, null);

            // Collects one message per failed origin so the remaining origins still run. The
            // messages become a single exception at the end, unless running as the service.
            var exceptions = new List<string>();
            var i = 0;
            foreach (var retornos in listaRetornos)
            {
                i++;
                // OrigemIntegracao must be a ContratoBancario for this process. Any other type
                // fails the cast outside the try and stops the whole method.
                var contratoCobranca = (ContratoBancario)retornos.OrigemIntegracao;
                try
                {
                    // Each origin's own VAN and dates are used, so one run can target different
                    // VANs and periods.
                    this.PreencherIntegracaoVanOnline(retornos.VanOnlineApi, this._integracaoVanOnline, ProcessoVanEnum.BaixaArquivoCobranca, contratoCobranca.BancoNumero, contratoCobranca.Agencia, contratoCobranca.Conta, retornos.DataDeOperacaoInicial, retornos.DataDeOperacaoFinal);

                    msg = $@"Aguarde...Fazendo a requisição dos retornos de cobrança disponíveis na VAN [{retornos.VanOnlineApi.DescricaoApi}] para o Contrato/Banco [{contratoCobranca.Codigo}/{contratoCobranca.BancoNome}] no período [{retornos.DataDeOperacaoInicial:dd/MM/yyyy} a {retornos.DataDeOperacaoFinal:dd/MM/yyyy}]...";
                    barraDeProgresso?.Invoke(i, listaRetornos.Count, msg);
                    LogErroServico?.Invoke(msg, null);

                    // Cleared before each call so that ArquivosVan holds only the files returned
                    // for this origin.
                    this._integracaoVanOnline.ArquivosVan.Clear();

                    // The single document tells the VAN what to fetch and where to write it. The
                    // downloaded files come back in ArquivosVan.
                    var retorno = new ArquivoVan()
                    {
                        FilePath = contratoCobranca.DiretorioParaRetorno,
                        Banco = contratoCobranca.BancoNumero,
                        Agencia = contratoCobranca.Agencia,
                        ContaBancaria = contratoCobranca.Conta,
                        ProcessoVan = ProcessoVanEnum.BaixaArquivoCobranca
                    };

                    var docs = new List<IDocumento> { retorno };
                    this._integracaoVanOnline.ProcessarNoWebService(docs, ProcessoWebServiceRetornoVan);

                    // This is the shared list itself, not a copy. The two filtered lists below are
                    // copies taken before the next origin clears it.
                    var arquivosBaixados = this._integracaoVanOnline.ArquivosVan;
                    var listaDeHistoricos = new List<HistoricoIntegracaoVanApi>();
                    // Downloads are split by the per-file error flag. The successful ones are read
                    // from disk and recorded as Processado.
                    var arquivosBaixadosComSucesso = arquivosBaixados.Where(x => x.ErroNoProcesso == false).ToList();
                    var arquivosBaixadosComErro = arquivosBaixados.Where(x => x.ErroNoProcesso == true).ToList();
                    arquivosBaixadosComSucesso.ForEach(f =>
                    {
                        // The downloaded file's FilePath comes back from the VAN call and is read
                        // into an Arquivo. ObterHistoricoIntegracaoApi saves that Arquivo when its
                        // Id is not positive and links the history to it.
                        var arquivos = this._servicoDeArquivo.LerArquivo(f.FilePath);
                        var historicos = this.ObterHistoricoIntegracaoApi(new List<Arquivo> { arquivos }, new List<IDocumento> { f }, StatusProcessamentoVanEnum.Processado, contratoCobranca.Codigo, contratoCobranca.DiretorioParaRetorno);
                        listaDeHistoricos.AddRange(historicos);
                    });

                    // Successful files are saved before the error check. A partial download
                    // therefore keeps its histories even though the origin is then reported as
                    // failed.
                    this.Salvar(listaDeHistoricos);
                    if (arquivosBaixadosComErro.Any())
                    {
                        var msgErro = "Erro: Não foi possivel baixar os arquivos :[" + string.Join(",", arquivosBaixadosComErro.Select(x => x.FileName)) + "]";
                        throw new Exception(msgErro);
                    }
                }
                catch (Exception ex)
                {
                    // The exception text is wrapped with the VAN, contract, bank and period, so
                    // each line of the final report points to the origin that failed.
                    var msgErro = string.Format("[{0}] no processamento da baixa de Retorno de Cobrança da VAN [{1}] para o Contrato/Banco [{2}/{3}] no período [{4:dd/MM/yyyy} a {5:dd/MM/yyyy}]...",
                                                                                         ex.Message,
                                                                                         retornos.VanOnlineApi.DescricaoApi,
                                                                                         contratoCobranca.Codigo,
                                                                                         contratoCobranca.BancoNome,
                                                                                         retornos.DataDeOperacaoInicial,
                                                                                         retornos.DataDeOperacaoFinal);
                    exceptions.Add(msgErro);
                    LogErroServico?.Invoke(msgErro, ex);
                }
            }

            #endregion
            #region Processo de Pagamento - Vans online

            i = 0;
            foreach (var retornos in listaRetornosDePagamentos)
            {
                i++;
                // Same cast rule as in the collection block: the origin must hold a
                // ContratoBancarioDePagamento, and a wrong type ends the method because the cast
                // is outside the try.
                var contratoDePagamento = (ContratoBancarioDePagamento)retornos.OrigemIntegracao;
                try
                {
                    this.PreencherIntegracaoVanOnline(retornos.VanOnlineApi, this._integracaoVanOnline, ProcessoVanEnum.BaixaArquivosPagamentos, contratoDePagamento.CodigoDoBanco, contratoDePagamento.Agencia, contratoDePagamento.ContaCorrente, retornos.DataDeOperacaoInicial, retornos.DataDeOperacaoFinal);

                    msg = $@"Aguarde...Fazendo a requisição dos retornos de Pagamento disponíveis na VAN [{retornos.VanOnlineApi.DescricaoApi}] para o Contrato/Banco [{contratoDePagamento.DescricaoComContaEBanco}] no período [{retornos.DataDeOperacaoInicial:dd/MM/yyyy} a {retornos.DataDeOperacaoFinal:dd/MM/yyyy}]...";
                    barraDeProgresso?.Invoke(i, listaRetornosDePagamentos.Count, msg);
                    LogErroServico?.Invoke(msg, null);

                    this._integracaoVanOnline.ArquivosVan.Clear();

                    var retorno = new ArquivoVan()
                    {
                        FilePath = contratoDePagamento.DiretorioPadraoDoDeRetorno,
                        Banco = contratoDePagamento.CodigoDoBanco,
                        Agencia = contratoDePagamento.Agencia,
                        ContaBancaria = contratoDePagamento.ContaCorrente,
                        ProcessoVan = ProcessoVanEnum.BaixaArquivosPagamentos
                    };

                    var docs = new List<IDocumento> { retorno };
                    this._integracaoVanOnline.ProcessarNoWebService(docs, ProcessoWebServiceRetornoVan);

                    var arquivosBaixados = this._integracaoVanOnline.ArquivosVan;
                    var listaDeHistoricos = new List<HistoricoIntegracaoVanApi>();
                    var arquivosBaixadosComSucesso = arquivosBaixados.Where(x => x.ErroNoProcesso == false).ToList();
                    var arquivosBaixadosComErro = arquivosBaixados.Where(x => x.ErroNoProcesso == true).ToList();
                    arquivosBaixadosComSucesso.ForEach(f =>
                    {
                        var arquivos = this._servicoDeArquivo.LerArquivo(f.FilePath);
                        // Payment histories store DiretorioPadraoDoDeRetorno as their folder.
                        // SalvarArquivos later uses that folder as the export target.
                        var historicos = this.ObterHistoricoIntegracaoApi(new List<Arquivo> { arquivos }, new List<IDocumento> { f }, StatusProcessamentoVanEnum.Processado, contratoDePagamento.Codigo, contratoDePagamento.DiretorioPadraoDoDeRetorno);
                        listaDeHistoricos.AddRange(historicos);
                    });

                    this.Salvar(listaDeHistoricos);
                    if (arquivosBaixadosComErro.Any())
                    {
                        var msgErro = "Erro: Não foi possivel baixar os arquivos :[" + string.Join(",", arquivosBaixadosComErro.Select(x => x.FileName)) + "]";
                        throw new Exception(msgErro);
                    }
                }
                catch (Exception ex)
                {
                    var msgErro = string.Format("[{0}] no processamento da baixa de Retorno de Pagamento da VAN [{1}] para o Contrato/Banco [{2}] no período [{3:dd/MM/yyyy} a {4:dd/MM/yyyy}]...",
                                                                                             ex.Message,
                                                                                             retornos.VanOnlineApi.DescricaoApi,
                                                                                             contratoDePagamento.DescricaoComContaEBanco,
                                                                                             retornos.DataDeOperacaoInicial,
                                                                                             retornos.DataDeOperacaoFinal);
                    exceptions.Add(msgErro);
                    LogErroServico?.Invoke(msgErro, ex);
                }
            }
            #endregion
            #region Processo de DDA - Vans Online

            i = 0;
            // DDA runs over the same payment origins as the previous block. Contracts without a
            // DDA folder are skipped.
            foreach (var retornos in listaRetornosDePagamentos)
            {
                i++;
                var contratoDePagamento = (ContratoBancarioDePagamento)retornos.OrigemIntegracao;
                try
                {
                    // The continue inside the try still moves to the next origin. Since i has
                    // already been increased, a skipped contract still advances the progress
                    // position.
                    if (string.IsNullOrEmpty(contratoDePagamento.DiretorioPadraoDeDda)) continue;

                    // Uses the same bank data as the payment block, but with ProcessamentoDDA as
                    // the process and the DDA folder as the document path.
                    this.PreencherIntegracaoVanOnline(retornos.VanOnlineApi, this._integracaoVanOnline, ProcessoVanEnum.ProcessamentoDDA, contratoDePagamento.CodigoDoBanco, contratoDePagamento.Agencia, contratoDePagamento.ContaCorrente, retornos.DataDeOperacaoInicial, retornos.DataDeOperacaoFinal);

                    msg = $@"Aguarde...Fazendo a requisição dos retornos de DDA disponíveis na VAN [{retornos.VanOnlineApi.DescricaoApi}] para o Contrato/Banco [{contratoDePagamento.DescricaoComContaEBanco}] no período [{retornos.DataDeOperacaoInicial:dd/MM/yyyy} a {retornos.DataDeOperacaoFinal:dd/MM/yyyy}]...";
                    barraDeProgresso?.Invoke(i, listaRetornosDePagamentos.Count, msg);
                    LogErroServico?.Invoke(msg, null);

                    this._integracaoVanOnline.ArquivosVan.Clear();

                    var retorno = new ArquivoVan()
                    {
                        FilePath = contratoDePagamento.DiretorioPadraoDeDda,
                        Banco = contratoDePagamento.CodigoDoBanco,
                        Agencia = contratoDePagamento.Agencia,
                        ContaBancaria = contratoDePagamento.ContaCorrente,
                        ProcessoVan = ProcessoVanEnum.ProcessamentoDDA
                    };

                    var docs = new List<IDocumento> { retorno };
                    this._integracaoVanOnline.ProcessarNoWebService(docs, ProcessoWebServiceRetornoVan);

                    var arquivosBaixados = this._integracaoVanOnline.ArquivosVan;
                    var listaDeHistoricos = new List<HistoricoIntegracaoVanApi>();
                    var arquivosBaixadosComSucesso = arquivosBaixados.Where(x => x.ErroNoProcesso == false).ToList();
                    var arquivosBaixadosComErro = arquivosBaixados.Where(x => x.ErroNoProcesso == true).ToList();
                    arquivosBaixadosComSucesso.ForEach(f =>
                    {
                        var arquivos = this._servicoDeArquivo.LerArquivo(f.FilePath);
                        // DDA histories are recorded with ProcessamentoDDA. SalvarArquivos does
                        // not accept that process, so these files are not exported from the
                        // history screen.
                        var historicos = this.ObterHistoricoIntegracaoApi(new List<Arquivo> { arquivos }, new List<IDocumento> { f }, StatusProcessamentoVanEnum.Processado, contratoDePagamento.Codigo, contratoDePagamento.DiretorioPadraoDeDda);
                        listaDeHistoricos.AddRange(historicos);
                    });

                    this.Salvar(listaDeHistoricos);
                    if (arquivosBaixadosComErro.Any())
                    {
                        var msgErro = "Erro: Não foi possivel baixar os arquivos :[" + string.Join(",", arquivosBaixadosComErro.Select(x => x.FileName)) + "]";
                        throw new Exception(msgErro);
                    }
                }
                catch (Exception ex)
                {
                    var msgErro = string.Format("[{0}] no processamento da baixa de Retorno de DDA da VAN [{1}] para o Contrato/Banco [{2}] no período [{3:dd/MM/yyyy} a {4:dd/MM/yyyy}]...",
                                                                                             ex.Message,
                                                                                             retornos.VanOnlineApi.DescricaoApi,
                                                                                             contratoDePagamento.DescricaoComContaEBanco,
                                                                                             retornos.DataDeOperacaoInicial,
                                                                                             retornos.DataDeOperacaoFinal);
                    exceptions.Add(msgErro);
                    LogErroServico?.Invoke(msgErro, ex);
                }
            }

            #endregion
            #region Processo de Extrato - Vans Online

            // Only origins with BaixaArquivoExtrato reach this block. Each one holds a statement
            // configuration rather than a contract.
            var listaDeRetornosExtratos = origensIntegracaoVan.Where(x => x.ProcessoVanEnum == ProcessoVanEnum.BaixaArquivoExtrato).ToList();

            i = 0;
            foreach (var retornos in listaDeRetornosExtratos)
            {
                i++;
                // The origin must hold an ExtratoConfiguracao. As in the other blocks, the cast
                // sits outside the try.
                var extratoConfiguracao = (ExtratoConfiguracao)retornos.OrigemIntegracao;
                try
                {
                    // Only statements pass the configuration, so the account list is rebuilt from
                    // its accounts. Agency and account stay blank because they vary by account.
                    this.PreencherIntegracaoVanOnline(retornos.VanOnlineApi, this._integracaoVanOnline, ProcessoVanEnum.BaixaArquivoExtrato, extratoConfiguracao.BancoCodigo, string.Empty, string.Empty, retornos.DataDeOperacaoInicial, retornos.DataDeOperacaoFinal, extratoConfiguracao);

                    msg = $@"Aguarde...Fazendo a requisição dos Extratos Bancários disponíveis na VAN [{retornos.VanOnlineApi.DescricaoApi}] para o Banco [{extratoConfiguracao.BancoCodigo} - {extratoConfiguracao.BancoNome}] no período [{retornos.DataDeOperacaoInicial:dd/MM/yyyy} a {retornos.DataDeOperacaoFinal:dd/MM/yyyy}]...";
                    barraDeProgresso?.Invoke(i, listaDeRetornosExtratos.Count, msg);
                    LogErroServico?.Invoke(msg, null);

                    this._integracaoVanOnline.ArquivosVan.Clear();

                    // Only the folder and bank are set on the request document. The accounts
                    // travel in Contas, which was rebuilt from the configuration just above.
                    var retorno = new ArquivoVan()
                    {
                        FilePath = extratoConfiguracao.DiretorioRetorno,
                        Banco = extratoConfiguracao.BancoCodigo,
                        ProcessoVan = ProcessoVanEnum.BaixaArquivoExtrato
                    };

                    var docs = new List<IDocumento> { retorno };
                    this._integracaoVanOnline.ProcessarNoWebService(docs, ProcessoWebServiceRetornoVan);

                    var arquivosBaixados = this._integracaoVanOnline.ArquivosVan;
                    var listaDeHistoricos = new List<HistoricoIntegracaoVanApi>();
                    var arquivosBaixadosComSucesso = arquivosBaixados.Where(x => x.ErroNoProcesso == false).ToList();
                    var arquivosBaixadosComErro = arquivosBaixados.Where(x => x.ErroNoProcesso == true).ToList();
                    arquivosBaixadosComSucesso.ForEach(f =>
                    {
                        var arquivos = this._servicoDeArquivo.LerArquivo(f.FilePath);
                        // For statements, ContratoId stores the Id of the statement configuration,
                        // not a contract code.
                        var historicos = this.ObterHistoricoIntegracaoApi(new List<Arquivo> { arquivos }, new List<IDocumento> { f }, StatusProcessamentoVanEnum.Processado, extratoConfiguracao.Id, extratoConfiguracao.DiretorioRetorno);
                        listaDeHistoricos.AddRange(historicos);
                    });

                    this.Salvar(listaDeHistoricos);
                    if (arquivosBaixadosComErro.Any())
                    {
                        var msgErro = "Erro: Não foi possivel baixar os arquivos :[" + string.Join(",", arquivosBaixadosComErro.Select(x => x.FileName)) + "]";
                        throw new Exception(msgErro);
                    }
                }
                catch (Exception ex)
                {
                    var msgErro = string.Format("[{0}] no processamento de Baixa de Extratos Bancários da VAN [{1}] para o Banco [{2} - {3}] no período [{4:dd/MM/yyyy} a {5:dd/MM/yyyy}]...",
                                                                                             ex.Message,
                                                                                             retornos.VanOnlineApi.DescricaoApi,
                                                                                             extratoConfiguracao.BancoCodigo,
                                                                                             extratoConfiguracao.BancoNome,
                                                                                             retornos.DataDeOperacaoInicial,
                                                                                             retornos.DataDeOperacaoFinal);
                    exceptions.Add(msgErro);
                    LogErroServico?.Invoke(msgErro, ex);
                }
            }

            #endregion
            // With errors when running as the service, the method returns quietly because each
            // error was already logged.
            if (!exceptions.Any()) return;
            if (this.ChamadoPeloServico) return;
            // The messages are joined with a newline, one line per failed origin, in block order:
            // collection, payment, DDA, then statement.
            var erro = string.Join("\n", exceptions.Select(x => x));
            throw new Exception(erro);
        }

        /// <summary>
        /// Metodo que efetua o salvamento dos arquivos selecionados na tela de Historicos de Transmissão nas VANs.
        /// </summary>
        public void SalvarArquivos(List<HistoricoIntegracaoVanApi> historicos, Action<int, int, string> barraDeProgresso = null)
        {
            // ProcessamentoDDA is not in this list, so DDA downloads are filtered out together
            // with every send history.
            var listaDeRetornos = new List<ProcessoVanEnum> { ProcessoVanEnum.BaixaArquivoCobranca, ProcessoVanEnum.BaixaArquivoExtrato, ProcessoVanEnum.BaixaArquivosPagamentos };
            var historicosProcessados = historicos.Where(x => x.StatusEnum == StatusProcessamentoVanEnum.Processado && listaDeRetornos.Contains(x.ProcessoVanEnum)).ToList();
            // Thrown before anything is exported, so a selection with no eligible history changes
            // nothing on disk.
            if (!historicosProcessados.Any()) throw new Exception("Não há arquivo de retorno processados selecionados!");
            var arquivosIds = historicosProcessados.Select(x => x.ArquivoId).ToList();
            // Files are loaded in one query. A history whose file is not returned is skipped
            // silently inside the loop.
            var arquivos = this._servicoDeArquivo.ObterTodosPor(arquivosIds);

            // The first total counts loaded files and the later ones count selected histories. The
            // two differ when a file is missing or shared by several histories.
            barraDeProgresso?.Invoke(0, arquivos.Count, "Aguarde...Iniciando o salvando dos arquivos selecionados");
            var exceptions = new List<string>();
            var i = 0;
            foreach (var processado in historicosProcessados)
            {
                try
                {
                    // i is increased before the missing-file check, so a skipped history still
                    // advances the position.
                    i++;
                    var arquivo = arquivos.FirstOrDefault(x => x.Id == processado.ArquivoId);
                    if (arquivo == null) continue;
                    barraDeProgresso?.Invoke(i, historicosProcessados.Count, "Salvando o arquivo [" + arquivo.Nome + "] no diretorio [" + processado.DiretorioDoArquivo + "]...");
                    // Each file is exported to the folder stored on its own history row. The
                    // download flows set that folder to the contract's or configuration's return
                    // folder.
                    this._servicoDeArquivo.Exportar(arquivo, processado.DiretorioDoArquivo, true, false);
                }
                catch (Exception ex)
                {
                    // A failure is recorded and the loop moves on, so one bad folder does not stop
                    // the other exports. All messages are thrown together after the loop.
                    exceptions.Add("[" + ex.Message + "] durante a tentativa de salvar o arquivo [" + processado.NomeDoArquivo + "] no diretorio [" + processado.DiretorioDoArquivo + "]");
                }
            }

            if (!exceptions.Any()) return;

            var erro = string.Join("\n", exceptions.Select(x => x));
            throw new Exception(erro);
        }

        /// <summary>
        /// Entry point for the unattended service. Each period start is moved 3 days back. Example:
        /// a start of the 10th is queried from the 7th, overlapping earlier runs. Nothing is thrown
        /// from here: every error only goes to logsServico.
        /// </summary>
        public void ProcessarRetornoAutomatico(Action<string, object> logsServico)
        {
            try
            {
                // The logger stays assigned after this call returns, so later calls on the same
                // instance, including interactive ones, also log.
                this.LogErroServico = logsServico;
                // MontaLista fills the factory's OrigemDeIntegracaoVanApi list, which is then
                // changed in place and passed on.
                this._fabricaDeOrigemIntegracaoVanApi.MontaLista();
                this._fabricaDeOrigemIntegracaoVanApi.OrigemDeIntegracaoVanApi.ForEach(d =>
                {
                    d.DataDeOperacaoInicial = d.DataDeOperacaoInicial.AddDays(-3);
                });
                // ChamadoPeloServico is not set here. If it is false, ProcessarRetorno throws on
                // an empty list or on collected errors, and the catch below only logs that
                // exception.
                this.ProcessarRetorno(this._fabricaDeOrigemIntegracaoVanApi.OrigemDeIntegracaoVanApi);
            }
            catch (Exception ex)
            {
                logsServico?.Invoke(ex.Message, ex);
            }
        }

        /// <summary>
        /// Asks the VAN to offer the named files for download again. Only names and the process are
        /// sent. The result is not read, no history is written and no token is saved, and any
        /// exception reaches the caller.
        /// </summary>
        public void ProcessarRedisponibilizarArquivoParaDownload(VanOnlineApi vanOnlineApi, List<string> nomesDosArquivos, Action<int, int, string> barraDeProgresso = null)
        {
            var arquivosVan = new List<IDocumento>();

            // Reloads the VAN by Id so the call uses stored credentials and token rather than the
            // object passed in.
            vanOnlineApi = this._servicoVanOnlineApi.ObterPor(vanOnlineApi.Id);

            // Builds one document per name, in the given order. An empty list still leads to a
            // web-service call with no documents.
            nomesDosArquivos.ForEach(f =>
            {
                var arquivoVan = new ArquivoVan
                {
                    FileName = f,
                    ProcessoVan = ProcessoVanEnum.RedisponibilizarDownloadParaBaixar
                };

                arquivosVan.Add(arquivoVan);
            });

            // Re-exposing for download does not depend on a bank account, so bank, agency and
            // account are blank.
            this.PreencherIntegracaoVanOnline(vanOnlineApi, this._integracaoVanOnline, ProcessoVanEnum.RedisponibilizarDownloadParaBaixar, string.Empty, string.Empty, string.Empty, DateTime.Today, DateTime.Today);

            barraDeProgresso?.Invoke(0, 1, "Aguarde..Fazendo a resuisição na VAN [" + vanOnlineApi.DescricaoApi + "] para redisponibilizar os arquivos [" + string.Join(",", nomesDosArquivos.Select(x => x)) + "]");

            this._integracaoVanOnline.ProcessarNoWebService(arquivosVan, ProcessoWebServiceRedisponibilizarVan);
        }

        /// <summary>
        /// Fetches named files from the VAN backup, once per origin, and records the ones that
        /// match each type. Unlike ProcessarRetorno, the first error aborts the whole method, even
        /// when running as the service.
        /// </summary>
        public void ProcessarBaixaDeBackup(List<OrigemDeIntegracaoVanApi> origensIntegracaoVan, VanOnlineApi vanOnlineApi, List<string> nomesDosArquivos, Action<int, int, string> barraDeProgresso = null)
        {
            if (!origensIntegracaoVan.Any())
            {
                var mensagemSemProcesso = "Nenhum processo configurado para intregração com VAN via API";
                LogErroServico?.Invoke(mensagemSemProcesso, null);
                if (!this.ChamadoPeloServico) throw new Exception(mensagemSemProcesso);
            }

            #region Processo de Cobranca - Vans online      

            // The three lists are built once. The DDA block below reuses the payment list and
            // skips contracts without a DDA folder.
            var listaRetornos = origensIntegracaoVan.Where(x => x.ProcessoVanEnum == ProcessoVanEnum.BaixaArquivoCobranca).ToList();
            var listaRetornosDePagamentos = origensIntegracaoVan.Where(x => x.ProcessoVanEnum == ProcessoVanEnum.BaixaArquivosPagamentos).ToList();
            var listaRetornosDeExtratos = origensIntegracaoVan.Where(x => x.ProcessoVanEnum == ProcessoVanEnum.BaixaArquivoExtrato).ToList();

            // The same name list is sent for every origin, so the VAN is asked for those files
            // once per loop iteration. Each block then keeps only the returned files whose names
            // fit its type.
            var arquivosVan = new List<IDocumento>();

            // Reloaded by Id so that the collection and payment blocks call the VAN with its
            // stored credentials and token.
            vanOnlineApi = this._servicoVanOnlineApi.ObterPor(vanOnlineApi.Id);

            nomesDosArquivos.ForEach(f =>
            {
                var arquivoVan = new ArquivoVan
                {
                    FileName = f,
                    ProcessoVan = ProcessoVanEnum.BaixaDeBackup
                };

                arquivosVan.Add(arquivoVan);
            });

            var exceptions = new List<string>();
            var i = 0;
            foreach (var retornos in listaRetornos)
            {
                i++;
                var contratoCobranca = (ContratoBancario)retornos.OrigemIntegracao;
                try
                {
                    // Here the origin supplies only bank data and dates; the VAN is the reloaded
                    // one chosen by the caller.
                    this.PreencherIntegracaoVanOnline(vanOnlineApi, this._integracaoVanOnline, ProcessoVanEnum.BaixaArquivoCobranca, contratoCobranca.BancoNumero, contratoCobranca.Agencia, contratoCobranca.Conta, retornos.DataDeOperacaoInicial, retornos.DataDeOperacaoFinal);

                    barraDeProgresso?.Invoke(0, 1, "Aguarde..Fazendo a resuisição na VAN [" + vanOnlineApi.DescricaoApi + "] para baixar o arquivo do backup [" + string.Join(",", arquivosVan.Select(x => x)) + "]");

                    this._integracaoVanOnline.ArquivosVan.Clear();

                    // The documents carry only file names and BaixaDeBackup as their process.
                    // Which files come back is decided by the VAN call.
                    this._integracaoVanOnline.ProcessarNoWebService(arquivosVan, ProcessoWebServiceBaixaDeBackupVan);

                    var arquivosBaixados = this._integracaoVanOnline.ArquivosVan;
                    var listaDeHistoricos = new List<HistoricoIntegracaoVanApi>();
                    var arquivosBaixadosComSucesso = arquivosBaixados.Where(x => x.ErroNoProcesso == false).ToList();
                    var arquivosBaixadosComErro = arquivosBaixados.Where(x => x.ErroNoProcesso == true).ToList();
                    // Example: a file named PAG... is skipped here and picked up by the payment
                    // block. A name that starts with none of the listed prefixes passes this check
                    // and also the payment and statement checks.
                    arquivosBaixadosComSucesso.ForEach(f =>
                    {
                        // A file with no path was not written to disk and cannot be read, so it is
                        // ignored.
                        var isArquivoDeCobranca = !string.IsNullOrEmpty(f.FilePath);
                        if (isArquivoDeCobranca)
                        {
                            // The name prefix decides the type. Anything not marked as statement,
                            // payment or DDA is treated as collection. Here the folder and the
                            // file name are combined into the path.
                            if (!f.FileName.StartsWith("EXT") && !f.FileName.StartsWith("PAG") && !f.FileName.StartsWith("RPG") && !f.FileName.StartsWith("DDA"))
                            {
                                // Bank data and process are rewritten on the document, so
                                // ObterHistoricoIntegracaoApi records it as a collection download
                                // for this contract.
                                f.FilePath = Path.Combine(contratoCobranca.DiretorioParaRetorno, f.FileName);
                                f.Banco = contratoCobranca.BancoNumero;
                                f.Agencia = contratoCobranca.Agencia;
                                f.ContaBancaria = contratoCobranca.Conta;
                                f.ProcessoVan = ProcessoVanEnum.BaixaArquivoCobranca;

                                var arquivos = this._servicoDeArquivo.LerArquivo(f.FilePath);
                                var historicos = this.ObterHistoricoIntegracaoApi(new List<Arquivo> { arquivos }, new List<IDocumento> { f }, StatusProcessamentoVanEnum.Processado, contratoCobranca.Codigo, contratoCobranca.DiretorioParaRetorno);
                                listaDeHistoricos.AddRange(historicos);
                            }
                        }
                    });

                    // As in ProcessarRetorno, matched files are saved before the error check. The
                    // catch below rethrows, however, so later origins and blocks do not run.
                    this.Salvar(listaDeHistoricos);
                    if (arquivosBaixadosComErro.Any())
                    {
                        var msgErro = "Erro: Não foi possivel baixar os arquivos :[" + string.Join(",", arquivosBaixadosComErro.Select(x => x.FileName)) + "]";
                        throw new Exception(msgErro);
                    }
                }
                catch (Exception ex)
                {
                    // Unlike ProcessarRetorno, the message has no period. It is logged and then
                    // rethrown as a new exception.
                    var msgErro = "[" + ex.Message + "] no processamento da baixa de Retorno de Cobrança da VAN [" + retornos.VanOnlineApi.DescricaoApi + "] para o Contrato/Banco [" + contratoCobranca.Codigo + "/" + contratoCobranca.BancoNome + "]...";
                    exceptions.Add(msgErro);
                    LogErroServico?.Invoke(msgErro, ex);
                    throw new Exception(msgErro);
                }
            }
            #endregion
            #region Processo de Pagamento - Vans online
            i = 0;
            foreach (var retornos in listaRetornosDePagamentos)
            {
                i++;
                var contratoDePagamento = (ContratoBancarioDePagamento)retornos.OrigemIntegracao;
                try
                {
                    this.PreencherIntegracaoVanOnline(vanOnlineApi, this._integracaoVanOnline, ProcessoVanEnum.BaixaArquivosPagamentos, contratoDePagamento.CodigoDoBanco, contratoDePagamento.Agencia, contratoDePagamento.ContaCorrente, retornos.DataDeOperacaoInicial, retornos.DataDeOperacaoFinal);

                    barraDeProgresso?.Invoke(0, 1, "Aguarde..Fazendo a resuisição na VAN [" + vanOnlineApi.DescricaoApi + "] para baixar o arquivo do backup [" + string.Join(",", arquivosVan.Select(x => x)) + "]");

                    this._integracaoVanOnline.ArquivosVan.Clear();

                    this._integracaoVanOnline.ProcessarNoWebService(arquivosVan, ProcessoWebServiceBaixaDeBackupVan);

                    var arquivosBaixados = this._integracaoVanOnline.ArquivosVan;
                    var listaDeHistoricos = new List<HistoricoIntegracaoVanApi>();
                    var arquivosBaixadosComSucesso = arquivosBaixados.Where(x => x.ErroNoProcesso == false).ToList();
                    var arquivosBaixadosComErro = arquivosBaixados.Where(x => x.ErroNoProcesso == true).ToList();
                    arquivosBaixadosComSucesso.ForEach(f =>
                    {
                        var isArquivoDeCobranca = !string.IsNullOrEmpty(f.FilePath);
                        if (isArquivoDeCobranca)
                        {
                            // Names marked as collection, statement or DDA are excluded. The
                            // others are recorded as payment.
                            if (!f.FileName.StartsWith("RCO") && !f.FileName.StartsWith("COB") && !f.FileName.StartsWith("EXT") && !f.FileName.StartsWith("DDA"))
                            {
                                // Folder and name are joined with a backslash. The file is then
                                // read from that path and recorded as a payment download.
                                f.FilePath = contratoDePagamento.DiretorioPadraoDoDeRetorno + @"\" + f.FileName;
                                f.Banco = contratoDePagamento.CodigoDoBanco;
                                f.Agencia = contratoDePagamento.Agencia;
                                f.ContaBancaria = contratoDePagamento.ContaCorrente;
                                f.ProcessoVan = ProcessoVanEnum.BaixaArquivosPagamentos;

                                var arquivos = this._servicoDeArquivo.LerArquivo(f.FilePath);
                                var historicos = this.ObterHistoricoIntegracaoApi(new List<Arquivo> { arquivos }, new List<IDocumento> { f }, StatusProcessamentoVanEnum.Processado, contratoDePagamento.Codigo, contratoDePagamento.DiretorioPadraoDoDeRetorno);
                                listaDeHistoricos.AddRange(historicos);
                            }
                        }
                    });

                    this.Salvar(listaDeHistoricos);
                    if (arquivosBaixadosComErro.Any())
                    {
                        var msgErro = "Erro: Não foi possivel baixar os arquivos :[" + string.Join(",", arquivosBaixadosComErro.Select(x => x.FileName)) + "]";
                        throw new Exception(msgErro);
                    }
                }
                catch (Exception ex)
                {
                    var msgErro = "[" + ex.Message + "] no processamento da baixa de Retorno de Pagamento da VAN [" + retornos.VanOnlineApi.DescricaoApi + "] para o Contrato/Banco [" + contratoDePagamento.DescricaoComContaEBanco + "]...";
                    exceptions.Add(msgErro);
                    LogErroServico?.Invoke(msgErro, ex);
                    throw new Exception(msgErro);
                }
            }
            #endregion
            #region Processo de DDA - Vans Online
            i = 0;
            foreach (var retornos in listaRetornosDePagamentos)
            {
                i++;
                var contratoDePagamento = (ContratoBancarioDePagamento)retornos.OrigemIntegracao;
                try
                {
                    // Contracts without a DDA folder are skipped before the VAN call, so no backup
                    // request is made for them.
                    if (string.IsNullOrEmpty(contratoDePagamento.DiretorioPadraoDeDda)) continue;

                    // DDA and statement use the origin's VAN, not the reloaded vanOnlineApi used
                    // by the cobrança and payment blocks.
                    this.PreencherIntegracaoVanOnline(retornos.VanOnlineApi, this._integracaoVanOnline, ProcessoVanEnum.ProcessamentoDDA, contratoDePagamento.CodigoDoBanco, contratoDePagamento.Agencia, contratoDePagamento.ContaCorrente, retornos.DataDeOperacaoInicial, retornos.DataDeOperacaoFinal);

                    barraDeProgresso?.Invoke(0, 1, "Aguarde..Fazendo a resuisição na VAN [" + vanOnlineApi.DescricaoApi + "] para baixar o arquivo do backup [" + string.Join(",", arquivosVan.Select(x => x)) + "]");

                    this._integracaoVanOnline.ArquivosVan.Clear();

                    this._integracaoVanOnline.ProcessarNoWebService(arquivosVan, ProcessoWebServiceBaixaDeBackupVan);

                    var arquivosBaixados = this._integracaoVanOnline.ArquivosVan;
                    var listaDeHistoricos = new List<HistoricoIntegracaoVanApi>();
                    var arquivosBaixadosComSucesso = arquivosBaixados.Where(x => x.ErroNoProcesso == false).ToList();
                    var arquivosBaixadosComErro = arquivosBaixados.Where(x => x.ErroNoProcesso == true).ToList();
                    arquivosBaixadosComSucesso.ForEach(f =>
                    {
                        var isArquivoDeCobranca = !string.IsNullOrEmpty(f.FilePath);
                        if (isArquivoDeCobranca)
                        {
                            // Only names starting with DDA are kept, the reverse of the other
                            // blocks, which exclude that prefix.
                            if (f.FileName.StartsWith("DDA"))
                            {
                                f.FilePath = contratoDePagamento.DiretorioPadraoDeDda + @"\" + f.FileName;
                                f.Banco = contratoDePagamento.CodigoDoBanco;
                                f.Agencia = contratoDePagamento.Agencia;
                                f.ContaBancaria = contratoDePagamento.ContaCorrente;
                                f.ProcessoVan = ProcessoVanEnum.ProcessamentoDDA;

                                var arquivos = this._servicoDeArquivo.LerArquivo(f.FilePath);
                                var historicos = this.ObterHistoricoIntegracaoApi(new List<Arquivo> { arquivos }, new List<IDocumento> { f }, StatusProcessamentoVanEnum.Processado, contratoDePagamento.Codigo, contratoDePagamento.DiretorioPadraoDeDda);
                                listaDeHistoricos.AddRange(historicos);
                            }
                        }
                    });

                    this.Salvar(listaDeHistoricos);
                    if (arquivosBaixadosComErro.Any())
                    {
                        var msgErro = "Erro: Não foi possivel baixar os arquivos :[" + string.Join(",", arquivosBaixadosComErro.Select(x => x.FileName)) + "]";
                        throw new Exception(msgErro);
                    }
                }
                catch (Exception ex)
                {
                    var msgErro = "[" + ex.Message + "] no processamento da baixa de Retorno de DDA da VAN [" + retornos.VanOnlineApi.DescricaoApi + "] para o Contrato/Banco [" + contratoDePagamento.DescricaoComContaEBanco + "]...";
                    exceptions.Add(msgErro);
                    LogErroServico?.Invoke(msgErro, ex);
                    throw new Exception(msgErro);
                }
            }
            #endregion
            #region Processo de Extrato - Vans Online
            i = 0;
            foreach (var retornos in listaRetornosDeExtratos)
            {
                i++;
                var extratoConfiguracao = (ExtratoConfiguracao)retornos.OrigemIntegracao;
                try
                {
                    this.PreencherIntegracaoVanOnline(retornos.VanOnlineApi, this._integracaoVanOnline, ProcessoVanEnum.BaixaArquivoExtrato, extratoConfiguracao.BancoCodigo, string.Empty, string.Empty, retornos.DataDeOperacaoInicial, retornos.DataDeOperacaoFinal);

                    barraDeProgresso?.Invoke(0, 1, "Aguarde..Fazendo a resuisição na VAN [" + vanOnlineApi.DescricaoApi + "] para baixar o arquivo do backup [" + string.Join(",", arquivosVan.Select(x => x)) + "]");

                    this._integracaoVanOnline.ArquivosVan.Clear();

                    this._integracaoVanOnline.ProcessarNoWebService(arquivosVan, ProcessoWebServiceBaixaDeBackupVan);

                    var arquivosBaixados = this._integracaoVanOnline.ArquivosVan;
                    var listaDeHistoricos = new List<HistoricoIntegracaoVanApi>();

                    var arquivosBaixadosComSucesso = arquivosBaixados.Where(x => x.ErroNoProcesso == false).ToList();
                    var arquivosBaixadosComErro = arquivosBaixados.Where(x => x.ErroNoProcesso == true).ToList();
                    arquivosBaixadosComSucesso.ForEach(f =>
                    {
                        var isArquivoDeCobranca = !string.IsNullOrEmpty(f.FilePath);
                        if (isArquivoDeCobranca)
                        {
                            // Anything not marked as collection, payment or DDA is recorded as a
                            // statement. Contas is not filled here, so the account list from the
                            // last statement configuration is still used.
                            if (!f.FileName.StartsWith("RCO") && !f.FileName.StartsWith("COB") && !f.FileName.StartsWith("PAG") && !f.FileName.StartsWith("RPG") && !f.FileName.StartsWith("DDA"))
                            {
                                // Statement histories store the configuration Id as ContratoId, as
                                // in ProcessarRetorno, and use the configuration's return folder.
                                f.FilePath = extratoConfiguracao.DiretorioRetorno + @"\" + f.FileName;
                                f.Banco = extratoConfiguracao.BancoCodigo;
                                f.ProcessoVan = ProcessoVanEnum.BaixaArquivoExtrato;

                                var arquivos = this._servicoDeArquivo.LerArquivo(f.FilePath);
                                var historicos = this.ObterHistoricoIntegracaoApi(new List<Arquivo> { arquivos }, new List<IDocumento> { f }, StatusProcessamentoVanEnum.Processado, extratoConfiguracao.Id, extratoConfiguracao.DiretorioRetorno);
                                listaDeHistoricos.AddRange(historicos);
                            }
                        }
                    });

                    this.Salvar(listaDeHistoricos);
                    if (arquivosBaixadosComErro.Any())
                    {
                        var msgErro = "Erro: Não foi possivel baixar os arquivos :[" + string.Join(",", arquivosBaixadosComErro.Select(x => x.FileName)) + "]";
                        throw new Exception(msgErro);
                    }
                }
                catch (Exception ex)
                {
                    var msgErro = "[" + ex.Message + "] no processamento de Baixa de Extratos Bancários da VAN [" + retornos.VanOnlineApi.DescricaoApi + "] para o Banco [" + extratoConfiguracao.BancoCodigo + " - " + extratoConfiguracao.BancoNome + "]...";
                    exceptions.Add(msgErro);
                    LogErroServico?.Invoke(msgErro, ex);
                    // The first failing statement origin ends the method. Since this is the last
                    // block, all earlier blocks have already finished.
                    throw new Exception(msgErro);
                }
            }
            #endregion
        }
    }
}
