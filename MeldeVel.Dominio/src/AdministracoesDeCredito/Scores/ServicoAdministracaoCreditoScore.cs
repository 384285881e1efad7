/*
 * Runs credit-score consultations for partners through an online credit-administration integration
 * and stores each result with all its detail lists. ProcessarScore sets up the shared integration
 * object from an agreement (convenio) and loads a certificate when the selected API needs one. It
 * then sends one transaction per partner, turns the returned transactions into score entities and
 * hands them to Incluir. Incluir links scores to existing partners, takes a snapshot of open
 * receivables, writes everything in one transaction and updates partner score data. Read methods
 * return stored scores by filter or their child lists by score id, optionally filling display
 * descriptions, and the partner-registration method creates partners from scores that have none.
 * The integration object, the filter objects, _empresaLocal and the progress counter are instance
 * state reused across calls, so the order of calls matters.
 */
#nullable enable
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.AdministracoesDeCredito.ConveniosAdminCredito;
using MeldeVel.Dominio.AdministracoesDeCredito.ServicosLayouts;
using MeldeVel.Dominio.AdministracoesDeCredito.Scores.Filtros;
using MeldeVel.Dominio.FormasDePagamento;
using MeldeVel.Infra.Arquivos.AdministracoesDeCredito;
using MeldeVel.Infra.Arquivos.AdministracoesDeCredito.OnlineApis;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.Dominio.ParametroGerais.Certificados;
using MeldeVel.Dominio.Comum;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using FluentValidation;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.CobrancaBancaria.BaixarContasARebers;
using MeldeVel.Dominio.CobrancaBancaria.BaixarContasARebers.Filtros;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Filiais;

namespace MeldeVel.Dominio.AdministracoesDeCredito.Scores;

public class ServicoAdministracaoCreditoScore : IServicoAdministracaoCreditoScore
{
    /// <summary>
    /// Shared by TestarComunicacao and ProcessarScore, which set it up again on every call. Its
    /// TransacoesAnaliseCredito list carries the web service results from ProcessarNoWebService to
    /// ObterAdministracaoCreditoScores.
    /// </summary>
    private readonly IIntegracaoAdminCreditoOnline _integracaoAdminCreditoOnline;
    private readonly IServicoAdminCreditoLayout _servicoAdminCreditoLayout;
    private readonly ITodosOsCertificado _todosOsCertificado;
    private readonly ITodosOsConvenioAdminCredito _todosOsConvenioAdminCredito;
    private readonly IUsuarioConectado _usuarioConectado;
    private readonly ITodosOsAdministracaoCreditoScore _todosOsAdministracaoCreditoScore;
    private readonly ITodosOsAdministracaoCreditoScoreProtesto _todosOsAdministracaoCreditoScoreProtesto;
    /// <summary>
    /// These filter objects are reused between queries. ObterListaDeFiltros overwrites their
    /// properties and adds only the ones whose criterion is set, so values left from an earlier
    /// query are never used unless set again.
    /// </summary>
    private readonly IFiltroAdministracaoCreditoScorePorData _filtraAdminCreditoScorePorData;
    private readonly IFiltroAdministracaoCreditoScorePorEntidade _filtraAdminCreditoScorePorEntidade;
    private readonly IFiltroAdministracaoCreditoScorePorParceiro _filtraAdminCreditoScorePorParceiro;
    private readonly IFiltroAdministracaoCreditoScorePorTipoRisco _filtraAdminCreditoScorePorTipoRisco;
    private readonly IFiltroAdministracaoCreditoScorePorConvenio _filtraAdminCreditoScorePorConvenio;
    private readonly IFiltroAdministracaoCreditoScorePorCnpj _filtraAdminCreditoScorePorCnpj;
    /// <summary>
    /// Crie opens a new transaction scope and Complete commits it. Incluir uses one scope for a
    /// whole batch of scores, while the partner-registration method opens one per score plus a
    /// final one for the score updates.
    /// </summary>
    private readonly IControleDeTransacao _controleDeTransacao;
    private readonly ITodosOsParceiroAtualizarDados _todosOsParceiroAtualizacaoScore;
    private readonly ITodosOsAdministracaoCreditoScoreDebito _todosOsAdministracaoCreditoScoreDebito;
    private readonly ITodosOsAdministracaoCreditoScoreAtividade _todosOsAdministracaoCreditoScoreAtividade;
    private readonly ITodosOsAdministracaoCreditoScoreCadastro _todosOsAdministracaoCreditoScoreCadastro;
    private readonly ITodosOsAdministracaoCreditoScoreContato _todosOsAdministracaoCreditoScoreContato;
    private readonly ITodosOsAdministracaoCreditoScoreEmpresa _todosOsAdministracaoCreditoScoreEmpresa;
    private readonly ITodosOsAdministracaoCreditoScoreEndereco _todosOsAdministracaoCreditoScoreEndereco;
    private readonly ITodosOsAdministracaoCreditoScoreSocio _todosOsAdministracaoCreditoScoreSocio;
    private readonly ITodosOsAdministracaoCreditoScoreUltimaConsulta _todosOsAdministracaoCreditoUltimaConsulta;
    private readonly IServicoDeParceiro _servicoDeParceiro;
    private readonly ITodosOsAdministracaoCreditoScoreCobrancaEmAberto _todosOsAdministracaoCreditoCobrancaEmAberto;
    private readonly IServicoDeBaixarContaAReceber _servicoDeBaixarContaAReceber;
    private readonly IServicoDeEmpresaLocal _servicoDeEmpresaLocal;
    private readonly IValidator<ConvenioAdminCredito> _validadorAdminCredito;
    private readonly ITodosOsEnumeradores _todosOsEnumeradores;
    private readonly IServicoDeContratoBancario _servicoDeContratoBancario;
    private readonly ITodasAsFormasDePagamento _todasAsFormasDepagamento;
    private readonly IServicoDeFilial _servicoDeFilial;
    /// <summary>
    /// Starts as the injected company. ProcessarScore replaces it on each partner with the company
    /// of the agreement's default branch, and Incluir reads it when fetching open installments, so
    /// a direct call to Incluir uses whatever value was set last.
    /// </summary>
    private EmpresaLocal _empresaLocal;
    /// <summary>
    /// Current position reported to the progress callback. It is reset to zero at the start of
    /// ProcessarScore and of the partner-registration method.
    /// </summary>
    private int _progressoContador;
    private readonly IEmpresaLocalLogada _empresaLocalLogada;
    /// <summary>
    /// A document of eleven characters is treated as a CPF (individual), anything else as a CNPJ.
    /// For example, the 14-digit "12345678000190" is a company.
    /// </summary>
    private const int TamanhoCpf = 11;
    private const int NumeroZero = 0;

    /// <summary>
    /// Only stores the dependencies. Nothing is validated or loaded here, so a bad agreement or
    /// certificate only shows up on first use.
    /// </summary>
    public ServicoAdministracaoCreditoScore(
        IIntegracaoAdminCreditoOnline integracaoAdminCreditoOnline, 
        IServicoAdminCreditoLayout servicoAdminCreditoLayout, 
        ITodosOsCertificado todosOsCertificado, 
        ITodosOsConvenioAdminCredito todosOsConvenioAdminCredito, 
        IUsuarioConectado usuarioConectado, 
        ITodosOsAdministracaoCreditoScore todosOsAdministracaoCreditoScore, 
        ITodosOsAdministracaoCreditoScoreProtesto todosOsAdministracaoCreditoScoreProtesto, 
        IFiltroAdministracaoCreditoScorePorData filtraAdminCreditoScorePorData, 
        IFiltroAdministracaoCreditoScorePorEntidade filtraAdminCreditoScorePorEntidade, 
        IFiltroAdministracaoCreditoScorePorParceiro filtraAdminCreditoScorePorParceiro, 
        IFiltroAdministracaoCreditoScorePorTipoRisco filtraAdminCreditoScorePorTipoRisco, 
        IFiltroAdministracaoCreditoScorePorConvenio filtraAdminCreditoScorePorConvenio, 
        IFiltroAdministracaoCreditoScorePorCnpj filtraAdminCreditoScorePorCnpj, 
        IControleDeTransacao controleDeTransacao, 
        ITodosOsParceiroAtualizarDados todosOsParceiroAtualizacaoScore, 
        ITodosOsAdministracaoCreditoScoreDebito todosOsAdministracaoCreditoScoreDebito, 
        ITodosOsAdministracaoCreditoScoreAtividade todosOsAdministracaoCreditoScoreAtividade, 
        ITodosOsAdministracaoCreditoScoreCadastro todosOsAdministracaoCreditoScoreCadastro, 
        ITodosOsAdministracaoCreditoScoreContato todosOsAdministracaoCreditoScoreContato, 
        ITodosOsAdministracaoCreditoScoreEmpresa todosOsAdministracaoCreditoScoreEmpresa, 
        ITodosOsAdministracaoCreditoScoreEndereco todosOsAdministracaoCreditoScoreEndereco, 
        ITodosOsAdministracaoCreditoScoreSocio todosOsAdministracaoCreditoScoreSocio, 
        ITodosOsAdministracaoCreditoScoreUltimaConsulta todosOsAdministracaoCreditoUltimaConsulta, 
        IServicoDeParceiro servicoDeParceiro, 
        ITodosOsAdministracaoCreditoScoreCobrancaEmAberto todosOsAdministracaoCreditoCobrancaEmAberto, 
        IServicoDeBaixarContaAReceber servicoDeBaixarContaAReceber, 
        IServicoDeEmpresaLocal servicoDeEmpresaLocal, 
        IValidator<ConvenioAdminCredito> validadorAdminCredito, 
        EmpresaLocal empresaLocal, 
        ITodosOsEnumeradores todosOsEnumeradores, 
        IServicoDeContratoBancario servicoDeContratoBancario,
        ITodasAsFormasDePagamento todasAsFormasDepagamento,
        IServicoDeFilial servicoDeFilial,
        IEmpresaLocalLogada empresaLocalLogada)
    {
        _integracaoAdminCreditoOnline = integracaoAdminCreditoOnline;
        _servicoAdminCreditoLayout = servicoAdminCreditoLayout;
        _todosOsCertificado = todosOsCertificado;
        _todosOsConvenioAdminCredito = todosOsConvenioAdminCredito;
        _usuarioConectado = usuarioConectado;
        _todosOsAdministracaoCreditoScore = todosOsAdministracaoCreditoScore;
        _todosOsAdministracaoCreditoScoreProtesto = todosOsAdministracaoCreditoScoreProtesto;
        _filtraAdminCreditoScorePorData = filtraAdminCreditoScorePorData;
        _filtraAdminCreditoScorePorEntidade = filtraAdminCreditoScorePorEntidade;
        _filtraAdminCreditoScorePorParceiro = filtraAdminCreditoScorePorParceiro;
        _filtraAdminCreditoScorePorTipoRisco = filtraAdminCreditoScorePorTipoRisco;
        _filtraAdminCreditoScorePorConvenio = filtraAdminCreditoScorePorConvenio;
        _filtraAdminCreditoScorePorCnpj = filtraAdminCreditoScorePorCnpj;
        _controleDeTransacao = controleDeTransacao;
        _todosOsParceiroAtualizacaoScore = todosOsParceiroAtualizacaoScore;
        _todosOsAdministracaoCreditoScoreDebito = todosOsAdministracaoCreditoScoreDebito;
        _todosOsAdministracaoCreditoScoreAtividade = todosOsAdministracaoCreditoScoreAtividade;
        _todosOsAdministracaoCreditoScoreCadastro = todosOsAdministracaoCreditoScoreCadastro;
        _todosOsAdministracaoCreditoScoreContato = todosOsAdministracaoCreditoScoreContato;
        _todosOsAdministracaoCreditoScoreEmpresa = todosOsAdministracaoCreditoScoreEmpresa;
        _todosOsAdministracaoCreditoScoreEndereco = todosOsAdministracaoCreditoScoreEndereco;
        _todosOsAdministracaoCreditoScoreSocio = todosOsAdministracaoCreditoScoreSocio;
        _todosOsAdministracaoCreditoUltimaConsulta = todosOsAdministracaoCreditoUltimaConsulta;
        _servicoDeParceiro = servicoDeParceiro;
        _todosOsAdministracaoCreditoCobrancaEmAberto = todosOsAdministracaoCreditoCobrancaEmAberto;
        _servicoDeBaixarContaAReceber = servicoDeBaixarContaAReceber;
        _servicoDeEmpresaLocal = servicoDeEmpresaLocal;
        _validadorAdminCredito = validadorAdminCredito;
        _empresaLocal = empresaLocal;
        _todosOsEnumeradores = todosOsEnumeradores;
        _servicoDeContratoBancario = servicoDeContratoBancario;
        _todasAsFormasDepagamento = todasAsFormasDepagamento;
        _servicoDeFilial = servicoDeFilial;
        _empresaLocalLogada = empresaLocalLogada;
    }
        
    /// <summary>
    /// Sets up the integration the same way ProcessarScore does, but without running the agreement
    /// validator, then returns the text produced by the integration's connectivity test.
    /// Certificate problems throw before any web service call. Token values changed by the test are
    /// not saved back to the agreement here.
    /// </summary>
    public string TestarComunicacao(ConvenioAdminCredito convenio)
    {
        // The API implementation is chosen by entity and API version. Its HabilitaCertificado flag
        // decides whether a certificate is loaded below.
        IIntegracaoAdminCreditoOnlineApi integracaoAdminCreditoOnlineApi = _servicoAdminCreditoLayout.ObterApiPor(convenio.EntidadeEnum, convenio.VersaoApi);

        _integracaoAdminCreditoOnline.CodigoApi = integracaoAdminCreditoOnlineApi.CodigoApi;
        _integracaoAdminCreditoOnline.Token = convenio.TokenApi;
        _integracaoAdminCreditoOnline.BancoCodigo = _servicoAdminCreditoLayout.ObterBanco(convenio.EntidadeEnum);
        _integracaoAdminCreditoOnline.ChaveAutenticacao1 = convenio.ChaveAutenticacao1Api;
        _integracaoAdminCreditoOnline.ChaveAutenticacao2 = convenio.ChaveAutenticacao2Api;
        _integracaoAdminCreditoOnline.ChaveAutenticacao3 = convenio.ChaveAutenticacao3Api;
        // This second assignment replaces the one above, so the integration ends up carrying
        // convenio.VersaoApi as CodigoApi.
        _integracaoAdminCreditoOnline.CodigoApi = convenio.VersaoApi;
        _integracaoAdminCreditoOnline.ValidadeToken = convenio.ValidadeTokenApi.To<DateTime>();
        _integracaoAdminCreditoOnline.WsUriRegistro = convenio.UrlProcessoApi;
        _integracaoAdminCreditoOnline.WsUriToken = convenio.UrlTokenApi;
        _integracaoAdminCreditoOnline.TipoDeAmbiente = convenio.TipoAmbienteApiEnum;

        // Must run after the integration is set up and before any web service call. It throws when
        // the certificate is required but missing, expired or cannot be loaded.
        PreencherEValidarCertifiadoSeNecessario(convenio, integracaoAdminCreditoOnlineApi);

        return _integracaoAdminCreditoOnline.TestarComunicacaoComWebService();
    }

    /// <summary>
    /// Validates the agreement with the rule set named "Consultar" (throws on failure), sets up the
    /// integration, then handles partners one at a time: build the request, report progress, call
    /// the web service, convert the results, resolve the company and store. Each partner is stored
    /// by its own Incluir call, so an exception on a later partner leaves earlier partners' scores
    /// saved and skips the token write-back at the end. With an empty partner list no consultation
    /// happens.
    /// </summary>
    public void ProcessarScore(ConvenioAdminCredito convenio, List<Parceiro> parceiros, Action<int, int, string> barraProgresso = null)
    {
        _validadorAdminCredito.ValidateAndThrow(convenio, "Consultar");
        IIntegracaoAdminCreditoOnlineApi integracaoAdminCreditoOnlineApi = _servicoAdminCreditoLayout.ObterApiPor(convenio.EntidadeEnum, convenio.VersaoApi);

        _integracaoAdminCreditoOnline.CodigoApi = integracaoAdminCreditoOnlineApi.CodigoApi;
        _integracaoAdminCreditoOnline.Token = convenio.TokenApi;
        _integracaoAdminCreditoOnline.BancoCodigo = _servicoAdminCreditoLayout.ObterBanco(convenio.EntidadeEnum);
        _integracaoAdminCreditoOnline.ChaveAutenticacao1 = convenio.ChaveAutenticacao1Api;
        _integracaoAdminCreditoOnline.ChaveAutenticacao2 = convenio.ChaveAutenticacao2Api;
        _integracaoAdminCreditoOnline.ChaveAutenticacao3 = convenio.ChaveAutenticacao3Api;
        _integracaoAdminCreditoOnline.CodigoApi = convenio.VersaoApi;
        _integracaoAdminCreditoOnline.ValidadeToken = convenio.ValidadeTokenApi.To<DateTime>();
        _integracaoAdminCreditoOnline.WsUriRegistro = convenio.UrlProcessoApi;
        _integracaoAdminCreditoOnline.WsUriToken = convenio.UrlTokenApi;
        _integracaoAdminCreditoOnline.TipoDeAmbiente = convenio.TipoAmbienteApiEnum;

        PreencherEValidarCertifiadoSeNecessario(convenio, integracaoAdminCreditoOnlineApi);
            
        // Reset so the progress count starts at one for this run even if the instance was used
        // before.
        _progressoContador = 0;

        foreach (Parceiro parceiro in parceiros)
        {
            _progressoContador++;

            // A one-element list, so each web service call carries exactly one transaction. The
            // empty-list exception in ObterTransacoesParceiro cannot be reached from here.
            List<IDocumento> transacoes = ObterTransacoesParceiro(new List<Parceiro> { parceiro });

            // When RazaoSocial is empty the message shows only the document, which happens for
            // partners built from a bare CPF/CNPJ.
            string barraProgressoMensagem = string.IsNullOrEmpty(parceiro.RazaoSocial) 
                ? $"Aguarde....Consultando o CNPJ / CPF [{parceiro.CpfCnpj}]" 
                : $"Aguarde....Consultando o parceiro [{parceiro.Codigo} - {parceiro.RazaoSocial} - {parceiro.CpfCnpj}]";
            // Arguments are total, current position and message. For example, with three partners
            // the second pass reports (3, 2, message).
            barraProgresso?.Invoke(parceiros.Count(), _progressoContador, barraProgressoMensagem);

            // Clearing first means the conversion below sees only results from this call.
            // Otherwise entries from the previous partner could be converted and inserted a second
            // time.
            _integracaoAdminCreditoOnline.TransacoesAnaliseCredito.Clear();
            _integracaoAdminCreditoOnline.ProcessarNoWebService(transacoes, EnumTipoProcessoWebService.ProcessarPor);

            List<AdministracaoCreditoScore> administracaoCreditoScores = ObterAdministracaoCreditoScores(convenio);

            // The company is taken from the branch marked FilialPadrao. With no such branch,
            // branch code 0 is passed. This must be set before Incluir, which reads _empresaLocal
            // to find open installments.
            ConvenioAdminCreditoFilial? convenioAdminCreditoFilial = convenio.FiliaisDoConvenio.FirstOrDefault(x => x.FilialPadrao);
            int filialId = convenioAdminCreditoFilial?.FilialCodigo ?? 0;
            _empresaLocal = _servicoDeEmpresaLocal.ObterEmpresaOuExcessao(_empresaLocalLogada.BancoDeDados, filialId);

            // Commits this partner's scores before the next consultation starts.
            Incluir(administracaoCreditoScores);
        }

        // When the API flags it, the token and validity held by the integration after the run are
        // saved to the agreement. A token obtained or renewed during the run can then be reused by
        // later calls.
        if (integracaoAdminCreditoOnlineApi.ExibirGravarValidadeToken)
        {
            convenio.ValidadeTokenApi = _integracaoAdminCreditoOnline.ValidadeToken;
            convenio.TokenApi = _integracaoAdminCreditoOnline.Token;
            _todosOsConvenioAdminCredito.Atualizar(convenio);
        }
    }

    /// <summary>
    /// Turns every transaction left in the integration's result list into a score entity.
    /// Transactions without a Score become a minimal record carrying the processing errors.
    /// Transactions with a Score are copied field by field, together with their cadastro and all
    /// child lists. ScoreCodigo links on the children are set later by Incluir, once the score id
    /// exists.
    /// </summary>
    private List<AdministracaoCreditoScore> ObterAdministracaoCreditoScores(ConvenioAdminCredito convenio)
    {
        List<TransacaoAnaliseCredito> transacoaAnaliseCreditos = _integracaoAdminCreditoOnline.TransacoesAnaliseCredito;

        List<AdministracaoCreditoScore> administracaoCreditoScores = new();
        transacoaAnaliseCreditos.ForEach(tr =>
        {
            // A failed consultation is still stored. Its errors are joined into Observacoes, for
            // example ["A", "B"] gives "A, B" and no errors gives an empty string. The date is the
            // local time now, and the partner data come from the Sacado that was sent.
            if (tr.Score == null)
            {
                AdministracaoCreditoScore scoreSemResultado = new()
                {
                    ParceiroDocumento = tr.Sacado.CnpjCpf,
                    ParceiroNome = tr.Sacado.Nome,
                    ParceiroCodigo = tr.ParceiroCodigo,
                    Observacoes = string.Join(", ", tr.ErrosProcessamento.Select(x => x)),
                    DataConsulta = DateTime.Now,
                    EntidadeEnum = convenio.EntidadeEnum,
                    Usuario = _usuarioConectado.UserName,
                    ConvenioId = convenio.Codigo
                };

                administracaoCreditoScores.Add(scoreSemResultado);
            }
            else
            {
                // Partner document, name and code are taken from the returned score, not from the
                // transaction that was sent.
                AdministracaoCreditoScore administracaoCreditoScore = new()
                {
                    Acoes = tr.Score.Acoes,
                    Funcionalidade = tr.Score.Funcionalidade,
                    Protocolo = tr.Score.Protocolo,
                    DataConsulta = tr.Score.DataConsulta,
                    Classe = tr.Score.Classe,
                    EntidadeEnum = convenio.EntidadeEnum,
                    ParceiroDocumento = tr.Score.ParceiroDocumento,
                    ParceiroNome = tr.Score.ParceiroNome,
                    ParceiroCodigo = tr.Score.ParceiroCodigo,
                    RendaPresumida = tr.Score.RendaPresumida,
                    Produto = tr.Score.Produto,
                    Observacoes = tr.Score.Mensagem,
                    TipoRiscoCreditoEnum = tr.Score.Risco,
                    DataFundacao = tr.Score.DataFundacao,
                    PessoaFisica = tr.Score.PessoaFisica,
                    RiscoCreditoDescricao = tr.Score.RiscoDescricao,
                    ScorePontos = tr.Score.Pontos,
                    Usuario = _usuarioConectado.UserName,
                    ConvenioId = convenio.Codigo,
                    JsonDeRetorno = tr.Score.JsonDeRetorno
                };

                // A cadastro object is always created for a score with results, so Incluir writes
                // one cadastro row for each of them. Only scores without results have a null
                // Cadastro.
                AdministracaoCreditoScoreCadastro administracaoCreditoScoreCadastro = new()
                {
                    NomeFantasia = tr.Score.DadosCadastro.NomeFantasia,
                    DataNascimento = tr.Score.DadosCadastro.DataNascimento,
                    Idade = tr.Score.DadosCadastro.Idade,
                    Sexo = tr.Score.DadosCadastro.Sexo,
                    ObitoProvavel = tr.Score.DadosCadastro.ObitoProvavel,
                    Rg = tr.Score.DadosCadastro.Rg,
                    UfRg = tr.Score.DadosCadastro.UfRg,
                    SituacaoCadastral = tr.Score.DadosCadastro.SituacaoCadastral,
                    DataSituacaoCadastral = tr.Score.DadosCadastro.DataSituacaoCadastral,
                    PorteEmpresa = tr.Score.DadosCadastro.PorteEmpresa,
                    NaturezaJuridica = tr.Score.DadosCadastro.NaturezaJuridica,
                    Site = tr.Score.DadosCadastro.Site,
                    QuantidadeFuncionarios = tr.Score.DadosCadastro.QuantidadeFuncionarios,
                    NomeMae = tr.Score.DadosCadastro.NomeMae,
                    CpfMae = tr.Score.DadosCadastro.CpfMae,
                };
                administracaoCreditoScore.Cadastro = administracaoCreditoScoreCadastro;

                // Each returned child list is copied into its own entity type and appended to the
                // new score's list, in the order received.
                tr.Score.Protestos.ForEach(o =>
                {
                    AdministracaoCreditoScoreProtesto administracaoCreditoScoreProtesto = new AdministracaoCreditoScoreProtesto
                    {
                        Cartorio = o.Cartorio,
                        Data = o.Data,
                        Valor = o.Valor,
                        Cidade = o.Cidade,
                        Uf = o.Uf,
                    };
                    administracaoCreditoScore.Protestos.Add(administracaoCreditoScoreProtesto);
                });

                tr.Score.Debitos.ForEach(o =>
                {
                    AdministracaoCreditoScoreDebito administracaoCreditoScoreDebito = new AdministracaoCreditoScoreDebito
                    {
                        Contrato = o.Contrato,
                        TipoDebito = o.TipoDebito,
                        DataInclusao = o.DataInclusao,
                        DataVencimento = o.DataVencimento,
                        Valor = o.Valor,
                        Cidade = o.Cidade,
                        Uf = o.Uf,
                        Credor = o.Credor
                    };

                    administracaoCreditoScore.Debitos.Add(administracaoCreditoScoreDebito);
                });

                tr.Score.Cnaes.ForEach(o =>
                {
                    AdministracaoCreditoScoreAtividade administracaoCreditoScoreAtividade = new AdministracaoCreditoScoreAtividade
                    {
                        Principal = o.Principal,
                        Cnae = o.Cnae,
                        Descricao = o.Descricao,
                        Grupo = o.Grupo
                    };

                    administracaoCreditoScore.Atividades.Add(administracaoCreditoScoreAtividade);
                });

                tr.Score.UltimasConsultas.ForEach(o =>
                {
                    AdministracaoCreditoScoreUltimaConsulta administracaoCreditoScoreUltimaConsulta = new AdministracaoCreditoScoreUltimaConsulta
                    {
                        Consultante = o.Consultante,
                        DataOcorrencia = o.DataOcorrencia
                    };

                    administracaoCreditoScore.UltimasConsultas.Add(administracaoCreditoScoreUltimaConsulta);
                });

                tr.Score.Empresas.ForEach(o =>
                {
                    AdministracaoCreditoScoreEmpresa administracaoCreditoScoreEmpresas = new AdministracaoCreditoScoreEmpresa
                    {
                        Cargo = o.Cargo,
                        Cnpj = o.Cnpj,
                        DataEntrada = o.DataEntrada,
                        RazaoSocial = o.RazaoSocial
                    };

                    administracaoCreditoScore.Empresas.Add(administracaoCreditoScoreEmpresas);
                });

                tr.Score.Socios.ForEach(o =>
                {
                    AdministracaoCreditoScoreSocio administracaoCreditoScoreSocio = new AdministracaoCreditoScoreSocio
                    {
                        DataEntrada = o.DataEntrada,
                        Documento = o.Documento,
                        NomeOuRazaoSocial = o.NomeOuRazaoSocial
                    };

                    administracaoCreditoScore.Socios.Add(administracaoCreditoScoreSocio);
                });

                tr.Score.Enderecos.ForEach(o =>
                {
                    AdministracaoCreditoScoreEndereco administracaoCreditoScoreEndereco = new AdministracaoCreditoScoreEndereco
                    {
                        Bairro = o.Bairro,
                        Cep = o.Cep,
                        Cidade = o.Cidade,
                        Complemento = o.Complemento,
                        Latitude = o.Latitude,
                        Longitude = o.Longitude,
                        Logradouro = o.Logradouro,
                        TipoLogradouro = o.TipoLogradouro,
                        Numero = o.Numero,
                        Uf = o.Uf
                    };

                    administracaoCreditoScore.Enderecos.Add(administracaoCreditoScoreEndereco);
                });

                // The phone Numero becomes Telefone, and the contact Tipo is stored as its integer
                // value through To<int>().
                tr.Score.Contatos.ForEach(o =>
                {
                    AdministracaoCreditoScoreContato administracaoCreditoScoreContato = new AdministracaoCreditoScoreContato
                    {
                        Telefone = o.Numero,
                        Email = o.Email,
                        NaoPertube = o.NaoPerturbe,
                        Relacao = o.Relacao,
                        UltimoContato = o.UltimoContato,
                        WhatsApp = o.WhatsApp,
                        TipoContato = o.Tipo.To<int>()
                    };

                    administracaoCreditoScore.Contatos.Add(administracaoCreditoScoreContato);
                });

                administracaoCreditoScores.Add(administracaoCreditoScore);
            }
        });

        return administracaoCreditoScores;
    }

    /// <summary>
    /// Works in three phases. First, scores without a partner code are matched to existing partners
    /// by document. Second, open installments are read for every coded score, outside any
    /// transaction. Third, inside one transaction, each score is inserted, its children get the new
    /// id and are inserted, and partner score data are updated. Complete is the last step, reached
    /// only if every insert and the partner update succeeded.
    /// </summary>
    public void Incluir(List<AdministracaoCreditoScore> scores)
    {
        // Keyed by the score object itself, so the lookup in the insert loop finds entries through
        // the same instances taken from scores.
        Dictionary<AdministracaoCreditoScore, List<AdministracaoCreditoScoreCobrancaEmAberto>> cobrancasEmAberto = new();
        // Documents of the scores that still lack a partner code. They are looked up together in
        // one call.
        List<string> cnpjs = scores.Where(x => string.IsNullOrEmpty(x.ParceiroCodigo)).Select(x => x.ParceiroDocumento).ToList();
        List<Parceiro> cnpjsEncontrados = _servicoDeParceiro.ObterPorCnpj(cnpjs);
        List<AdministracaoCreditoScore> scoreCpfCnpj = scores.Where(x => string.IsNullOrEmpty(x.ParceiroCodigo)).ToList();
        scoreCpfCnpj.ForEach(sc =>
        {
            // Compares without symbols, so "12.345.678/0001-90" matches "12345678000190". When
            // several partners share a document, the first one returned wins.
            Parceiro? parceiro = cnpjsEncontrados.FirstOrDefault(p => p.CpfCnpj.NoSimbols() == sc.ParceiroDocumento.NoSimbols());
            // An unmatched score stays without a code. It is still stored, but gets no
            // open-charges snapshot and no partner update.
            if (parceiro == null) return;
            sc.ParceiroCodigo = parceiro.Codigo;
        });

        // Includes the codes assigned just above, so newly matched scores also get open charges.
        List<AdministracaoCreditoScore> scoreCompleto = scores.Where(x => !string.IsNullOrEmpty(x.ParceiroCodigo)).ToList();
        scoreCompleto.ForEach(sc =>
        {
            // One installment query per coded score, filtered by partner and by the current
            // _empresaLocal.
            List<BaixarContaAReceberParcela> baixarContaAReceberParcelas = _servicoDeBaixarContaAReceber.ObterParcelasParaBaixar(new FiltroParcelaParaBaixa { ParceiroCodigo = sc.ParceiroCodigo, EmpresaLocal = _empresaLocal });
            // The indexer overwrites, so a score object appearing twice keeps only its last
            // snapshot.
            cobrancasEmAberto[sc] = ConverterBaixarContaAReceberParcelaEmScoreCobrancaEmAberto(baixarContaAReceberParcelas);
        });
            
        using IControleDeTransacao controle = _controleDeTransacao.Crie();

        // The score row is inserted first because its returned id is the foreign key written into
        // every child list.
        scores.ForEach(x =>
        {
            // The returned id is assigned to ScoreCodigo on each child before that child list is
            // inserted.
            int idScore = _todosOsAdministracaoCreditoScore.Incluir(x);

            if (x.Protestos.Any())
            {
                x.Protestos.ForEach(l => l.ScoreCodigo = idScore);
                _todosOsAdministracaoCreditoScoreProtesto.Incluir(x.Protestos);
            }

            if (x.Debitos.Any())
            {
                x.Debitos.ForEach(l => l.ScoreCodigo = idScore);
                _todosOsAdministracaoCreditoScoreDebito.Incluir(x.Debitos);
            }

            // Null only for scores built from a failed consultation.
            if (x.Cadastro != null)
            {
                x.Cadastro.ScoreCodigo = idScore;
                _todosOsAdministracaoCreditoScoreCadastro.Incluir(x.Cadastro);
            }

            if (x.Atividades.Any())
            {
                x.Atividades.ForEach(l => l.ScoreCodigo = idScore);
                _todosOsAdministracaoCreditoScoreAtividade.Incluir(x.Atividades);
            }

            if (x.Empresas.Any())
            {
                x.Empresas.ForEach(l => l.ScoreCodigo = idScore);
                _todosOsAdministracaoCreditoScoreEmpresa.Incluir(x.Empresas);
            }

            if (x.Socios.Any())
            {
                x.Socios.ForEach(l => l.ScoreCodigo = idScore);
                _todosOsAdministracaoCreditoScoreSocio.Incluir(x.Socios);
            }

            if (x.Enderecos.Any())
            {
                x.Enderecos.ForEach(l => l.ScoreCodigo = idScore);
                _todosOsAdministracaoCreditoScoreEndereco.Incluir(x.Enderecos);
            }

            if (x.Contatos.Any())
            {
                x.Contatos.ForEach(l => l.ScoreCodigo = idScore);
                _todosOsAdministracaoCreditoScoreContato.Incluir(x.Contatos);
            }

            // Only scores that had a partner code in the second phase have an entry. An empty
            // snapshot writes nothing.
            if (cobrancasEmAberto.TryGetValue(x, out List<AdministracaoCreditoScoreCobrancaEmAberto>? cobrancasDoScore) && cobrancasDoScore.Any())
            {
                cobrancasDoScore.ForEach(l => l.ScoreCodigo = idScore);
                _todosOsAdministracaoCreditoCobrancaEmAberto.Incluir(cobrancasDoScore);
            }

            if (x.UltimasConsultas.Any())
            {
                x.UltimasConsultas.ForEach(l => l.ScoreCodigo = idScore);
                _todosOsAdministracaoCreditoUltimaConsulta.Incluir(x.UltimasConsultas);
            }
        });

        // All coded scores are included, both those that arrived with a code and those matched
        // above, and they are sent as one batch.
        List<AdministracaoCreditoScore> administracaoCreditoScoreAtualizar = scores.Where(x => !string.IsNullOrEmpty(x.ParceiroCodigo)).ToList();
        if (administracaoCreditoScoreAtualizar.Any())
        {
            List<AtualizarDadosParceiroAdminCredito> atualizarDadosParceiroAdminCredito = administracaoCreditoScoreAtualizar.Select(x => new AtualizarDadosParceiroAdminCredito
            {
                ParceiroCodigo = x.ParceiroCodigo,
                Instituicao = x.EntidadeEnum.GetDescription(),
                Score = x.ScorePontos,
                DataAbertura = x.DataFundacao,
                DataUltimaConsulta = x.DataConsulta.ConverteDataParaString("dd/MM/yyyy"),
                RiscoCredito = x.TipoRiscoCredito,
                Situacao = x.Cadastro?.SituacaoCadastral,
                Usuario = _usuarioConectado.UserName
            }).ToList();

            _todosOsParceiroAtualizacaoScore.AtualizarParceiro(atualizarDadosParceiroAdminCredito);
        }

        // Commits the inserts and the partner update together.
        controle.Complete(); 
    }

    /// <summary>
    /// Builds the filter list from the request, lets the repository apply them, then optionally
    /// fills the display descriptions. With no criteria set the filter array is empty.
    /// </summary>
    public List<AdministracaoCreditoScore> ObterPor(FiltroAdministracaoCreditoScore filtro)
    {
        List<IFiltroAdministracaoCreditoScore> filtros = ObterListaDeFiltros(filtro);
        List<AdministracaoCreditoScore> administracaoCreditoScores =  _todosOsAdministracaoCreditoScore.ObterPor(filtros.ToArray());
        PreencherCombos(filtro, administracaoCreditoScores);
        return administracaoCreditoScores;
    }
        
    /// <summary>
    /// Only runs when the request asks for it. It fills "code - description" text for display, for
    /// example EntidadeId 3 with description "X" gives "3 - X".
    /// </summary>
    private void PreencherCombos(FiltroAdministracaoCreditoScore filtro, List<AdministracaoCreditoScore> administracaoCreditoScores)
    {
        if (!filtro.PreencherCombos) return;
        if (!administracaoCreditoScores.Any()) return;

        administracaoCreditoScores.ForEach(score =>
        {
            score.EntidadeDescricao = $"{score.EntidadeId} - {score.EntidadeEnum.GetDescription()}";
            score.TipoRiscoCreditoDescricao = $"{score.TipoRiscoCredito} - {score.TipoRiscoCreditoEnum.GetDescription()}";
        });
    }

    /// <summary>
    /// This and the following readers return one child list of a stored score by score id, as
    /// written by Incluir. The partner-registration method reloads cadastro, contacts, addresses
    /// and partners through them.
    /// </summary>
    public List<AdministracaoCreditoScoreProtesto> ObterProtestos(int scoreId)
    {
        return _todosOsAdministracaoCreditoScoreProtesto.ObterPorScore(scoreId);
    }
        
    public List<AdministracaoCreditoScoreDebito> ObterDebitos(int scoreId)
    {
        return _todosOsAdministracaoCreditoScoreDebito.ObterPorScore(scoreId);
    }
        
    public AdministracaoCreditoScoreCadastro? ObterCadastro(int scoreId)
    {
        return _todosOsAdministracaoCreditoScoreCadastro.ObterPorScore(scoreId);
    }

    public List<AdministracaoCreditoScoreAtividade> ObterAtividade(int scoreId)
    {
        return _todosOsAdministracaoCreditoScoreAtividade.ObterPorScore(scoreId);
    }

    public List<AdministracaoCreditoScoreContato> ObterContatos(int scoreId)
    {
        return _todosOsAdministracaoCreditoScoreContato.ObterPorScore(scoreId);
    }

    public List<AdministracaoCreditoScoreEmpresa> ObterEmpresas(int scoreId)
    {
        return _todosOsAdministracaoCreditoScoreEmpresa.ObterPorScore(scoreId);
    }

    public List<AdministracaoCreditoScoreEndereco>? ObterEnderecos(int scoreId)
    {
        return _todosOsAdministracaoCreditoScoreEndereco.ObterPorScore(scoreId);
    }

    public List<AdministracaoCreditoScoreSocio> ObterSocios(int scoreId)
    {
        return _todosOsAdministracaoCreditoScoreSocio.ObterPorScore(scoreId);
    }

    public List<AdministracaoCreditoScoreUltimaConsulta> ObterUltimasConsultas(int scoreId)
    {
        return _todosOsAdministracaoCreditoUltimaConsulta.ObterPorScore(scoreId);
    }

    /// <summary>
    /// Returns the open-charges snapshot taken when the score was stored, not the current
    /// receivables.
    /// </summary>
    public List<AdministracaoCreditoScoreCobrancaEmAberto> ObterCobrancasEmAberto(int scoreId, bool preencherCombos = false)
    {
        List<AdministracaoCreditoScoreCobrancaEmAberto> administracaoCreditoScoreCobrancaEmAbertos = _todosOsAdministracaoCreditoCobrancaEmAberto.ObterPorScore(scoreId);
        PreencherCombosCobrancaEmAberto(preencherCombos, administracaoCreditoScoreCobrancaEmAbertos);

        return administracaoCreditoScoreCobrancaEmAbertos;
    }

    /// <summary>
    /// Loads the four reference lists once and then joins them in memory for each charge. A charge
    /// whose contract is not found gets " - ", because both null parts format as empty text.
    /// </summary>
    private void PreencherCombosCobrancaEmAberto(bool preencherCombos, List<AdministracaoCreditoScoreCobrancaEmAberto>? administracaoCreditoScoreCobrancaEmAbertos)
    {
        if (!preencherCombos) return;

        if (!administracaoCreditoScoreCobrancaEmAbertos.Any()) return;

        List<BaseParaEnumerador<TipoDeDocumentoDeBoletoEnum>> tiposDocumento = _todosOsEnumeradores.ObterTodos<TipoDeDocumentoDeBoletoEnum>();
        List<ContratoBancario> contratos = _servicoDeContratoBancario.ObterTodos();
        List<FormaDePagamento> formasDePagamento = _todasAsFormasDepagamento.ObterPorTipo(TiposDaFormaDePagamento.Recebimento);
        List<Filial> filiais = _servicoDeFilial.ObterTodas();
        administracaoCreditoScoreCobrancaEmAbertos.ForEach(cobrancaEmAberto =>
        {
            // The enumerator ID is converted to int because the charge stores the document type as
            // an integer.
            BaseParaEnumerador<TipoDeDocumentoDeBoletoEnum>? tipoDocumento = tiposDocumento.FirstOrDefault(x => x.ID.To<int>() == cobrancaEmAberto.TipoDocumento);
            ContratoBancario? contrato = contratos.FirstOrDefault(x => x.Codigo == cobrancaEmAberto.ContratoId);
            FormaDePagamento? formaDePagamento = formasDePagamento.FirstOrDefault(x => x.Codigo == cobrancaEmAberto.FormaDePagamento);
            Filial? filial = filiais.FirstOrDefault(x => x.Codigo == cobrancaEmAberto.FilialId);

            // string.Format turns the null arguments of a missing type into empty text, giving " -
            // ".
            cobrancaEmAberto.TipoDocumentoDescricao = string.Format("{0} - {1}", tipoDocumento?.ID.To<int>(), tipoDocumento?.Description);
            cobrancaEmAberto.FormaPagamentoDescricao = $"{formaDePagamento?.Codigo} - {formaDePagamento?.Descricao}";
            cobrancaEmAberto.ContratoDescricao = $"{contrato?.Codigo} - {contrato?.Descricao}";
            cobrancaEmAberto.FilialDescricao = $"{filial?.Codigo} - {filial?.NomeDaEmpresa}";
        });
    }

    /// <summary>
    /// Throws when the list is empty. Otherwise it builds one TransacaoAnaliseCredito per partner,
    /// whose ParceiroCodigo comes back with the results and keeps failed consultations linked to
    /// the partner.
    /// </summary>
    private List<IDocumento> ObterTransacoesParceiro(List<Parceiro> parceiros)
    {
        if (!parceiros.Any())
        {
            throw new Exception("Nenhum Parceiro selecionado para consulta");
        }

        List<IDocumento> listaTransacao = new();
        parceiros.ForEach(p =>
        {
            // Must run before ObterSacado, because PessoaFisica decides both the document cleaning
            // and TipoDeInscricao.
            PreencherTipoDoParceiroSeNecessario(p);
            TransacaoAnaliseCredito transacaoAnaliseCredito = new()
            {
                Sacado = ObterSacado(p),
                ParceiroCodigo = p.Codigo
            };
            listaTransacao.Add(transacaoAnaliseCredito);
        });
            
        return listaTransacao;
    }

    /// <summary>
    /// Acts only when ParceiroCodigo is empty. The partner counts as an individual when its
    /// document, once symbols are removed, is at most eleven characters. For example,
    /// "123.456.789-01" gives 11 and so true, while "12.345.678/0001-90" gives 14 and so false. A
    /// null result compares as false.
    /// </summary>
    private void PreencherTipoDoParceiroSeNecessario(Parceiro parceiro)
    {
        if (!string.IsNullOrEmpty(parceiro.ParceiroCodigo)) return;
        parceiro.PessoaFisica = parceiro.CpfCnpj.RemovaSimbolos()?.Length <= TamanhoCpf;
    }

    /// <summary>
    /// Builds the payer sent to the web service from the partner and its default payment address.
    /// Address text has accents removed, missing parts become empty strings, and the CEP loses '-'
    /// and '.' but stays null when absent.
    /// </summary>
    private IEntidadeBancaria ObterSacado(Parceiro parceiro)
    {
        EntidadeBancaria entidadeBancaria = new()
        {
            Nome = parceiro.RazaoSocial ?? "",
            CnpjCpf = ObterCpfCnpj(parceiro),
            TipoDeEndereco = parceiro.EnderecoPadraoPagamento?.TipoDeLogradouro?.NoAccents() ?? "",
            Endereco = parceiro.EnderecoPadraoPagamento?.Logradouro?.NoAccents() ?? "",
            NumeroDoEndereco = parceiro.EnderecoPadraoPagamento?.Numero?.NoAccents() ?? "",
            ComplementoDoEndereco = parceiro.EnderecoPadraoPagamento?.Complemento?.NoAccents() ?? "",
            BairroDoFavorecido = parceiro.EnderecoPadraoPagamento?.Bairro?.NoAccents() ?? "",
            Cidade = parceiro.EnderecoPadraoPagamento?.Municipio?.Nome ?? "",
            Uf = parceiro.EnderecoPadraoPagamento?.Estado ?? "",
            Cep = parceiro.EnderecoPadraoPagamento?.Cep?.RemoveCharacter("-."),
            Telefone = parceiro.Telefone1 ?? "",
            Telefone2 = parceiro.Telefone2 ?? "",
            TipoDeInscricao = parceiro.PessoaFisica ? EnumTipoDeInscricaoGenerico.Cpf : EnumTipoDeInscricaoGenerico.Cnpj
        };

        return entidadeBancaria;
    }

    /// <summary>
    /// Cleans the document as a CPF or a CNPJ according to PessoaFisica. A null document gives
    /// null.
    /// </summary>
    private string ObterCpfCnpj(Parceiro parceiro)
    {
        return parceiro.PessoaFisica ? parceiro.CpfCnpj?.LimparCpf() : parceiro.CpfCnpj?.LimparCnpj();
    }

    /// <summary>
    /// Does nothing when the API does not use a certificate. Otherwise it looks up the agreement's
    /// certificate and throws if it is missing, if its expiry is before now, or if the X509 load
    /// returns null. On success the loaded certificate is left on the shared integration.
    /// </summary>
    private void PreencherEValidarCertifiadoSeNecessario(ConvenioAdminCredito convenio, IIntegracaoAdminCreditoOnlineApi integracaoAdminCreditoOnlineApi)
    {
        if (!integracaoAdminCreditoOnlineApi.HabilitaCertificado) return;

        Certificado? certificado = _todosOsCertificado.ObterPor(convenio.CertificadoApi);
        if (certificado == null)
        {
            throw new Exception($"O Certifciado de Código [{convenio.CertificadoApi}], Vinculado no convênio [{convenio.Codigo} - {convenio.Descricao}] não foi encontrato!");
        }
            
        if (certificado.DataDeExpiracao < DateTime.Now)
        {
            throw new Exception($"O Certifciado de Código [{convenio.CertificadoApi}], Vinculado no convênio [{convenio.Codigo} - {convenio.Descricao}] não foi encontrato, está vencido!");
        }

        _integracaoAdminCreditoOnline.Certificado = _todosOsCertificado.CarregarX509Certificado(certificado);
        if (_integracaoAdminCreditoOnline.Certificado == null)
        {
            throw new Exception($"Erro: Não foi possivel carregar o Certifciado de Código [{convenio.CertificadoApi}], Vinculado no convênio [{convenio.Codigo} - {convenio.Descricao}] não foi encontrato!");
        }
    }

    /// <summary>
    /// Adds one filter object per criterion that is set. A null request gives an empty list.
    /// </summary>
    private List<IFiltroAdministracaoCreditoScore> ObterListaDeFiltros(FiltroAdministracaoCreditoScore filtros)
    {
        List<IFiltroAdministracaoCreditoScore> filtro = new();
        if (filtros == null) return filtro;

        if (!string.IsNullOrEmpty(filtros.ParceiroCodigo))
        {
            _filtraAdminCreditoScorePorParceiro.ParceiroCodigo = filtros.ParceiroCodigo;
            filtro.Add(_filtraAdminCreditoScorePorParceiro);
        }

        // Either date alone turns the filter on, and the missing side is passed as null.
        if (filtros.DataInicio != null || filtros.DataFinal != null)
        {
            _filtraAdminCreditoScorePorData.DataDeInicio = filtros.DataInicio;
            _filtraAdminCreditoScorePorData.DataDeTermino = filtros.DataFinal;
            filtro.Add(_filtraAdminCreditoScorePorData);
        }

        if (filtros.TiposRisco.Any())
        {
            _filtraAdminCreditoScorePorTipoRisco.TiposRisco = filtros.TiposRisco;
            filtro.Add(_filtraAdminCreditoScorePorTipoRisco);
        }

        // An EntidadeId of 0 means no entity filter.
        if (filtros.EntidadeId != 0)
        {
            _filtraAdminCreditoScorePorEntidade.EntidadeIds = new List<int> { filtros.EntidadeId };
            filtro.Add(_filtraAdminCreditoScorePorEntidade);
        }

        if (!string.IsNullOrEmpty(filtros.CpfCnpj))
        {
            // The document is stored without symbols, so formatted and plain input give the same
            // filter.
            _filtraAdminCreditoScorePorCnpj.CpfCnpj = filtros.CpfCnpj.RemovaSimbolos();
            filtro.Add(_filtraAdminCreditoScorePorCnpj);
        }

        // A ConvenioId of zero or below returns without an agreement filter.
        if (filtros.ConvenioId <= 0) return filtro;
        _filtraAdminCreditoScorePorConvenio.ConvenioId = filtros.ConvenioId;
        filtro.Add(_filtraAdminCreditoScorePorConvenio);

        return filtro;
    }

    /// <summary>
    /// Copies each open installment into the score's open-charge entity. A null or MinValue
    /// DataDaBaixa becomes today's date.
    /// </summary>
    private List<AdministracaoCreditoScoreCobrancaEmAberto> ConverterBaixarContaAReceberParcelaEmScoreCobrancaEmAberto(List<BaixarContaAReceberParcela> baixarContaAReceberParcelas)
    {
        return baixarContaAReceberParcelas.Select(c => new AdministracaoCreditoScoreCobrancaEmAberto
        {
            ContratoId = c.ContratoId,
            DataDocumento = c.DataDocumento,
            DataDaBaixa = c.DataDaBaixa == null || c.DataDaBaixa == DateTime.MinValue ? DateTime.Today : c.DataDaBaixa,
            DataVencimento = c.DataVencimento,
            FilialId = c.FilialId,
            FormaDePagamento = c.FormaDePagamento,
            NossoNumero = c.NossoNumero,
            ParceiroCodigo = c.CodigoParceiro,
            ParceiroNome = c.NomeParceiro,
            ParcelaId = c.ParcelaId,
            SaldoParcela = c.SaldoParcela,
            SerieDoDocumento = c.SerieDoDocumento,
            TipoDocumento = c.TipoDocumento,
            DocumentoId = c.DocumentoId
        }).ToList();
    }

    /// <summary>
    /// Validates the agreement with the "CadastrarParceiro" rule set before the list is checked,
    /// then creates a client partner for each score without a partner code. Each score runs in its
    /// own transaction, using cadastro, contacts, addresses and partners reloaded from storage. On
    /// success the name and code are copied back and Log is cleared. On failure the exception
    /// message goes to Log. Every attempted score is then updated in one final transaction, so
    /// errors are kept on the score rather than thrown.
    /// </summary>
    public void CadastarParceiroNoSap(List<AdministracaoCreditoScore>? scores, ConvenioAdminCredito convenio, Action<int, int, string>? barraProgresso = null)
    {
        _validadorAdminCredito.ValidateAndThrow(convenio, "CadastrarParceiro");
        List<AdministracaoCreditoScore> scoresParaAtualizar = new();
        // Declared outside the loop so the catch block can reach the partner built in the current
        // pass.
        Parceiro parceiro = new();
            
        if (scores == null || !scores.Any()) return;

        _progressoContador = 0;
        scores.ForEach(score =>
        {
            using (IControleDeTransacao controle = _controleDeTransacao.Crie())
            {
                try
                {
                    // This return leaves only the lambda. Scores that already have a partner code
                    // are skipped, not counted and not updated. Their scope is disposed without
                    // Complete, and nothing was written for them.
                    if (!string.IsNullOrEmpty(score.ParceiroCodigo)) return;
                    parceiro = new();
                    // Counts only scores being registered, while the total passed is the full
                    // list. For example, with 5 scores of which 2 are coded, the last report is
                    // (5, 3).
                    _progressoContador++;
                    string barraProgressoMensagem = "Aguarde....Cadastrando o parceiro de CNPJ / CPF [" + score.ParceiroDocumento + "]";
                    barraProgresso?.Invoke(scores.Count(), _progressoContador, barraProgressoMensagem);

                    // Uses the stored score's Codigo, so the score must already have been saved by
                    // Incluir.
                    score.Cadastro = ObterCadastro(score.Codigo);
                    score.Contatos = ObterContatos(score.Codigo);

                    List<EnderecoDoParceiro>? enderecos = ObterEnderecosDoParceiro(score);
                    DadosFiscaisDoParceiro? dadosFicais = ObterDadosFiscaisDoParceiro(score);
                    List<ParceiroContato>? contatos = ObterContatosDoParceiro(score);

                    // Falls back to the cadastro's NomeFantasia when the score has no partner
                    // name. The chosen name is used for fantasy name, company name and nickname
                    // alike.
                    string? nomeParceiro = string.IsNullOrEmpty(score.ParceiroNome) ? score.Cadastro.NomeFantasia : score.ParceiroNome;

                    // PessoaFisica and the fiscal identification use the raw document length.
                    // "12345678901" is a CPF here, while a formatted "123.456.789-01" has 14
                    // characters and is registered as a CNPJ. The first stored address serves as
                    // both default delivery and payment address, and Telefone1/Email come from the
                    // first contact with a non-empty value.
                    Parceiro parceiroParaCadastrar = new()
                    {
                        NomeFantasia = nomeParceiro,
                        RazaoSocial = nomeParceiro,
                        Apelido = nomeParceiro,
                        CodigoDoTipoDeParceiro = TipoDeParceiro.Cliente.ToString(),
                        TipoDeParceiro = TipoDeParceiro.Cliente,
                        CodigoDoEnderecoPadraoDeEntrega = convenio?.EnderecoDeEntrega,
                        CodigoDoEnderecoPadraoDePagamento = convenio?.EnderecoDeCobranca,
                        EnderecoPadraoEntrega = enderecos != null ? enderecos.FirstOrDefault() : null,
                        EnderecoPadraoPagamento = enderecos != null ? enderecos.FirstOrDefault() : null,
                        Enderecos = enderecos,
                        DadosFiscais = dadosFicais,
                        Observacoes = score.Observacoes,
                        CpfCnpj = score.ParceiroDocumento,
                        PessoaFisica = score.ParceiroDocumento.Length == TamanhoCpf,
                        IdentificacaoFiscalPadrao = score.ParceiroDocumento.Length == TamanhoCpf ? EnumTipoDeInscricaoGenerico.Cpf.To<int>().ToString() : EnumTipoDeInscricaoGenerico.Cnpj.To<int>().ToString(),
                        Inativo = SimNaoEnum.Nao.ToString(),
                        Instituicao = score.EntidadeEnum.GetDescription(),
                        Score = score.ScorePontos,
                        DataUltimaConsulta = score.DataConsulta.ConverteDataParaString(),
                        RiscoCredito = score.TipoRiscoCredito,
                        Situacao = score.Cadastro.SituacaoCadastral,
                        Usuario = score.Usuario,
                        Telefone1 = score.Contatos?.FirstOrDefault(x => !string.IsNullOrEmpty(x.Telefone))?.Telefone ?? string.Empty,
                        Email = score.Contatos?.FirstOrDefault(x => !string.IsNullOrEmpty(x.Email))?.Email ?? string.Empty,
                        Contatos = contatos
                    };
                    parceiro = parceiroParaCadastrar;

                    // The agreement's client series, when set, becomes the partner's Sequencia.
                    if (convenio != null && !string.IsNullOrEmpty(convenio.SerieDoCliente)) parceiro.Sequencia = convenio.SerieDoCliente;

                    // The partner code is copied back only when Incluir leaves one on the object,
                    // so later Incluir calls find the score already linked.
                    _servicoDeParceiro.Incluir(parceiro);
                    if (string.IsNullOrEmpty(score.ParceiroNome)) score.ParceiroNome = parceiro.RazaoSocial;
                    if (!string.IsNullOrEmpty(parceiro.Codigo)) score.ParceiroCodigo = parceiro.Codigo;

                    // Cleared so a successful retry replaces an earlier error message.
                    score.Log = string.Empty;
                    scoresParaAtualizar.Add(score);
                    controle.Complete();
                }
                catch (Exception e)
                {
                    // Undoes this score's writes. The partner is also removed when it carries a
                    // ParceiroCodigo, and the score is still queued so the error text gets stored.
                    controle.RollBack();
                    if (!string.IsNullOrEmpty(parceiro.ParceiroCodigo)) _servicoDeParceiro.Remover(parceiro);
                    score.Log = e.Message;
                    scoresParaAtualizar.Add(score);
                }
            }
        });

        // Skipped when every score already had a partner code.
        if (!scoresParaAtualizar.Any()) return;
        using IControleDeTransacao controleFinal = _controleDeTransacao.Crie();
        _todosOsAdministracaoCreditoScore.Atualizar(scoresParaAtualizar);
        controleFinal.Complete();
    }

    /// <summary>
    /// Reloads the stored addresses onto the score and maps them to partner addresses. With none
    /// stored it returns an empty list, never null.
    /// </summary>
    private List<EnderecoDoParceiro> ObterEnderecosDoParceiro(AdministracaoCreditoScore score)
    {
        score.Enderecos = ObterEnderecos(score.Codigo);

        if (score.Enderecos == null || !score.Enderecos.Any()) return new List<EnderecoDoParceiro>();
            
        List<EnderecoDoParceiro>? enderecos = score.Enderecos.Select(e => new EnderecoDoParceiro
        {
            TipoDeLogradouro = e.TipoLogradouro, 
            Logradouro = e.Logradouro,
            Complemento = e.Complemento,
            Numero = e.Numero,
            Bairro = e.Bairro,
            Cidade = e.Cidade,
            Cep = e.Cep,
            Estado = e.Uf
        }).ToList();

        return enderecos;
    }

    /// <summary>
    /// Strips symbols and spaces to decide. Eleven characters puts the original, unstripped
    /// document into Cpf, and anything else puts it into Cnpj. For example, "123.456.789-01" fills
    /// Cpf and leaves Cnpj empty.
    /// </summary>
    private DadosFiscaisDoParceiro ObterDadosFiscaisDoParceiro(AdministracaoCreditoScore score)
    {
        return new DadosFiscaisDoParceiro
        {
            Cnpj = score.ParceiroDocumento.RemovaSimbolos().RemovaEspacos().Length == TamanhoCpf ? string.Empty : score.ParceiroDocumento,
            Cpf = score.ParceiroDocumento.RemovaSimbolos().RemovaEspacos().Length == TamanhoCpf ? score.ParceiroDocumento : string.Empty,
        };
    }

    /// <summary>
    /// Reloads the score's partners (socios) and turns each into a partner contact, reusing the
    /// socio's Codigo and document. A socio without a name still yields an empty contact entry.
    /// </summary>
    private List<ParceiroContato> ObterContatosDoParceiro(AdministracaoCreditoScore score)
    {
        score.Socios = ObterSocios(score.Codigo);

        if (score.Socios == null || !score.Socios.Any()) return new List<ParceiroContato>();

        List<ParceiroContato> contatos = score.Socios.Select(socio =>
        {
            if (string.IsNullOrEmpty(socio.NomeOuRazaoSocial))
                return new ParceiroContato();

            // Splits on single spaces. "A B C D" gives first name "A", second name "B" and surname
            // "C D", and consecutive spaces produce empty parts.
            string[] nomesExplodidos = socio.NomeOuRazaoSocial.Split(' ');
            string primeiroNome = nomesExplodidos[0];
            string segundoNome = nomesExplodidos.Length > 1 ? nomesExplodidos[1] : string.Empty;
            string ultimoNomes = nomesExplodidos.Length > 2 ? string.Join(" ", nomesExplodidos.Skip(2)) : string.Empty;

            return new ParceiroContato
            {
                Codigo = socio.Codigo, 
                PrimeiroNome = primeiroNome,
                SegundoNome = segundoNome,
                SobrenomeNome = ultimoNomes,
                CnpjCpfAutorizado = socio.Documento
            };
        }).ToList();

        return contatos;
    }
}
