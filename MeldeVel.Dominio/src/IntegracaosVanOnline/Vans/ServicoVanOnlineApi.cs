/*
 * Manages stored VAN API configurations. It reads them, saves them inside a transaction with
 * validation and a field-level change log, removes them, runs a connection test and lists the ones
 * used by payment, bank-billing and bank-statement settings. Reads by id fill the non-persisted
 * IntegracaoVanOnlineApi property with the integration that matches VersaoApi, and Salvar does the
 * same lookup before validating. Salvar chooses between insert and update by whether a stored row
 * with the same Id exists, and only updates write log entries. TesteDeComunicacao writes into the
 * single injected IIntegracaoVanOnline instance, so its settings remain set between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FluentValidation;
using MeldeVel.Dominio.Comum.Validacoes;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.IntegracaosVanOnline.Layouts;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.LogsCadastro;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using MeldeVel.Infra.Arquivos.VansOnlinePorApi;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.Infra.Tipos.LogsCadastro;

namespace MeldeVel.Dominio.IntegracaosVanOnline.Vans
{
    public class ServicoVanOnlineApi : IServicoVanOnlineApi
    {
        readonly ITodasAsVanOnlineApi _todasAsVanOnlineApi;
        readonly IServicoApiDeIntegracaoVanOnline _servicoApiDeIntegracaoVanOnline;
        readonly IControleDeTransacao _controleDeTransacao;
        readonly IValidator<VanOnlineApi> _validadorDeVanOnlineApi;
        readonly IIntegracaoVanOnline _integracaoVanOnline;
        private readonly IServicoDoContrato _servicoDoContrato;
        private readonly CobrancaBancaria.ContratrosBancario.IServicoDeContratoBancario _servicoDeContratoBancario;
        private readonly ConciliacaoBancaria.Configuracoes.IServicoDeExtratoConfiguracao _servicoDeExtratoConfiguracao;
        private readonly IEmpresaDoSapConectada _empresaDoSapConectada;
        private readonly IUsuarioConectado _usuarioConectado;
        private readonly IServicoLogCadastro _servicoLogCadastro;

        public ServicoVanOnlineApi(ITodasAsVanOnlineApi todasAsVanOnlineApi,
            IServicoApiDeIntegracaoVanOnline servicoApiDeIntegracaoVanOnline,
            IControleDeTransacao controleDeTransacao,
            IValidator<VanOnlineApi> validadorDeVanOnlineApi,
            IUsuarioConectado usuarioConectado,
            IIntegracaoVanOnline integracaoVanOnline,
            IServicoDoContrato servicoDoContrato,
            CobrancaBancaria.ContratrosBancario.IServicoDeContratoBancario servicoDeContratoBancario,
            ConciliacaoBancaria.Configuracoes.IServicoDeExtratoConfiguracao servicoDeExtratoConfiguracao,
            IEmpresaDoSapConectada empresaDoSapConectada, IServicoLogCadastro servicoLogCadastro)
        {
            _todasAsVanOnlineApi = todasAsVanOnlineApi;
            _servicoApiDeIntegracaoVanOnline = servicoApiDeIntegracaoVanOnline;
            _controleDeTransacao = controleDeTransacao;
            _validadorDeVanOnlineApi = validadorDeVanOnlineApi;
            _integracaoVanOnline = integracaoVanOnline;
            _servicoDoContrato = servicoDoContrato;
            _servicoDeContratoBancario = servicoDeContratoBancario;
            _servicoDeExtratoConfiguracao = servicoDeExtratoConfiguracao;
            _empresaDoSapConectada = empresaDoSapConectada;
            _usuarioConectado = usuarioConectado;
            _servicoLogCadastro = servicoLogCadastro;
        }

        /// <summary>
        /// Returns null when no row has this id; otherwise the van comes back with its integration
        /// resolved from VersaoApi.
        /// </summary>
        public VanOnlineApi ObterPor(int id)
        {
            var vanOnlineApi = _todasAsVanOnlineApi.ObterPor(id);
            if (vanOnlineApi == null) return null;
            PreencherIntegracaoVan(vanOnlineApi);
            return vanOnlineApi;
        }

        /// <summary>
        /// Overwrites IntegracaoVanOnlineApi with whatever the integration service returns for the
        /// van's VersaoApi.
        /// </summary>
        void PreencherIntegracaoVan(VanOnlineApi vanOnlineApi)
        {
            vanOnlineApi.IntegracaoVanOnlineApi = _servicoApiDeIntegracaoVanOnline.ObterPor(vanOnlineApi.VersaoApi);
        }

        /// <summary>
        /// Loads every van and filters in memory, so ids that repeat or match no row add nothing:
        /// ids [3, 3, 7] with no row 7 yield one van, id 3. Each van returned gets its integration
        /// filled.
        /// </summary>
        public List<VanOnlineApi> ObterPor(List<int> ids)
        {
            var listaDeAbibuto = _todasAsVanOnlineApi.ObterTodas().Where(x => ids.Contains(x.Id)).ToList();
            listaDeAbibuto.ForEach(PreencherIntegracaoVan);
            return listaDeAbibuto;
        }
        
        /// <summary>
        /// Unlike the id lookups, these vans are returned without IntegracaoVanOnlineApi being
        /// filled.
        /// </summary>
        public List<VanOnlineApi> ObterTodas()
        {
            return _todasAsVanOnlineApi.ObterTodas();
        }

        public void Salvar(VanOnlineApi vanOnlineApi)
        {
            // The integration is set first because the validator's rules for VersaoApi, the three
            // authentication keys and the certificate all read IntegracaoVanOnlineApi.
            var integracaoVanOnlineApi = _servicoApiDeIntegracaoVanOnline.ObterPor(vanOnlineApi.VersaoApi);
            vanOnlineApi.IntegracaoVanOnlineApi = integracaoVanOnlineApi;
            // A new van whose Id matches no stored row yields null here, which selects the insert
            // path below; an existing one selects the update path.
            var vanOnlineApiDoBanco = ObterPor(vanOnlineApi.Id);
            using (var controleDeTransacao = _controleDeTransacao.Crie())
            {
                // A van saved without a token expiry gets yesterday's date, so the stored date
                // lies before today instead of being DateTime.MinValue.
                if (vanOnlineApi.ValidadeTokenApi == DateTime.MinValue)
                {
                    vanOnlineApi.ValidadeTokenApi = DateTime.Today.AddDays(-1);
                }
                vanOnlineApi.DataAlteracao = DateTime.Now;
                vanOnlineApi.Usuario = _usuarioConectado.UserName;
                // Each of these two calls returns early in the other's case, so exactly one of
                // them acts; Complete is reached only when neither throws, for example on a failed
                // validation.
                SavarIncluir(vanOnlineApi, vanOnlineApiDoBanco);
                SalvarAtualizar(vanOnlineApi, vanOnlineApiDoBanco);
                controleDeTransacao.Complete();
            }
        }

        /// <summary>
        /// Inserts only when no stored copy exists, after the insert validation.
        /// </summary>
        void SavarIncluir(VanOnlineApi vanOnlineApi, VanOnlineApi vanOnlineApiDoBanco)
        {

            if (vanOnlineApiDoBanco != null) return;
            _validadorDeVanOnlineApi.ValideParaIncluir(vanOnlineApi);
            _todasAsVanOnlineApi.Incluir(vanOnlineApi);
        }

        void SalvarAtualizar(VanOnlineApi vanOnlineApi, VanOnlineApi vanOnlineApiDoBanco)
        {
            var listaParaLog = new List<LogCadastro>();
            if (vanOnlineApiDoBanco == null) return;
            // Returns without validating, updating or logging when the public properties match the
            // stored copy.
            var objetosIguais = vanOnlineApi.PublicInstancePropertiesEqual(vanOnlineApiDoBanco);
            if (objetosIguais) return;
            _validadorDeVanOnlineApi.ValideParaAtualizar(vanOnlineApi);
            _todasAsVanOnlineApi.Atualizar(vanOnlineApi);
            // Produces one log entry per differing public property. Each entry is tagged with the
            // van's Id, and its field name is prefixed with its class, so Classe VanOnlineApi with
            // Campo TokenApi becomes "VanOnlineApi => TokenApi".
            var listaParaSalvarLog = vanOnlineApi.PropriedadePublicaDiferente(vanOnlineApiDoBanco);
            listaParaSalvarLog.ForEach(f =>
            {
                f.Objeto = vanOnlineApi.Id.ToString();
                f.Campo = f.Classe +" => " +f.Campo;
            });
            listaParaLog.AddRange(listaParaSalvarLog);
            SalvarLogSeNecessario(listaParaLog);
        }

        /// <summary>
        /// Writes nothing for an empty list. Otherwise it stamps every entry with the connected
        /// company database before passing the list to the log service.
        /// </summary>
        void SalvarLogSeNecessario(List<LogCadastro> listaParaLog)
        {
            if (!listaParaLog.Any()) return;
            listaParaLog.ForEach(f => f.Ambiente = _empresaDoSapConectada.CompanyDb);
            _servicoLogCadastro.Incluir(listaParaLog);
        }
        

        /// <summary>
        /// Runs the removal validation before deleting; unlike Salvar, no transaction is opened
        /// here.
        /// </summary>
        public void Remover(VanOnlineApi vanOnlineApi)
        {
            _validadorDeVanOnlineApi.ValidParaRemover(vanOnlineApi);
            _todasAsVanOnlineApi.Remover(vanOnlineApi);
        }

        /// <summary>
        /// Fills the shared integration instance with this van's environment, keys, token, expiry
        /// and URLs. It adds a statement query for today on fixed bank, agency and account codes,
        /// then returns the test's result string. IntegracaoVanOnlineApi must already be filled, as
        /// ObterPor does, because its HabilitaCertificado is read.
        /// </summary>
        public string TesteDeComunicacao(VanOnlineApi vanOnlineApi)
        {
            _integracaoVanOnline.CodigoApi = vanOnlineApi.VersaoApi;
            _integracaoVanOnline.ProcessoVan = ProcessoVanEnum.ConsultaExtratoConta;
            _integracaoVanOnline.BancoCodigo = "999";
            _integracaoVanOnline.Agencia = "9999";
            _integracaoVanOnline.ContaBancaria = "999999";
            _integracaoVanOnline.DataInicial = DateTime.Today;
            _integracaoVanOnline.DataFinal = DateTime.Today;
            _integracaoVanOnline.TipoDeAmbiente = vanOnlineApi.TipoAmbienteApiEnum;
            _integracaoVanOnline.ChaveAutenticacao1 = vanOnlineApi.ChaveAutenticacao1Api;
            _integracaoVanOnline.ChaveAutenticacao2 = vanOnlineApi.ChaveAutenticacao2Api;
            _integracaoVanOnline.ChaveAutenticacao3 = vanOnlineApi.ChaveAutenticacao3Api;
            _integracaoVanOnline.Token = vanOnlineApi.TokenApi;
            _integracaoVanOnline.ValidadeToken = vanOnlineApi.ValidadeTokenApi;
            _integracaoVanOnline.WsUriRegistro = vanOnlineApi.UrlProcessoApi;
            _integracaoVanOnline.WsUriToken = vanOnlineApi.UrlTokenApi;
            if (vanOnlineApi.IntegracaoVanOnlineApi.HabilitaCertificado)
            {
                PreencherCertificadoSeNecessario(vanOnlineApi, _integracaoVanOnline);
            }
            return _integracaoVanOnline.TestarComunicacaoComWebService();
        }
        /// <summary>
        /// Only checks, never loads: throws when the API enables certificates and the integration
        /// instance has no Certificado, naming CertificadoApi, Id and DescricaoApi in the message.
        /// </summary>
        void PreencherCertificadoSeNecessario(VanOnlineApi vanOnlineApi, IIntegracaoVanOnline integracaoVanOnline)
        {
            if (!vanOnlineApi.IntegracaoVanOnlineApi.HabilitaCertificado) return;
            if (integracaoVanOnline.Certificado == null)
            {
                throw new Exception(string.Format("Erro: Não foi possivel carregar o Certifciado de Código [{0}], Vinculado a VAN [{1} - {2}] não foi encontrado!",
                    vanOnlineApi.CertificadoApi, vanOnlineApi.Id, vanOnlineApi.DescricaoApi));
            }
        }

        /// <summary>
        /// Writes the van straight to the repository, with no validation, transaction, audit fields
        /// or change log.
        /// </summary>
        public void AtualizarToken(VanOnlineApi vanOnlineApi)
        {
            _todasAsVanOnlineApi.Atualizar(vanOnlineApi);
        }


        /// <summary>
        /// Collects the van codes of payment contracts, of the connected company's bank-billing
        /// contracts and of statement settings that have IntegracaoVanApi set.
        /// </summary>
        public List<VanOnlineApi> ObterVansConfiguradas()
        {
            var configuracaoPagamento = _servicoDoContrato.ObterTodos().Where(x => x.IntegracaoVanApi).ToList();
            var configuracaoCobrancaBancaria = _servicoDeContratoBancario.ObterPor(_empresaDoSapConectada.CompanyDb, true).Where(x => x.IntegracaoVanApi).ToList();
            var configuracaoConciliacaoBancaria = _servicoDeExtratoConfiguracao.ObterTodos(true, true, false).Where(x => x.IntegracaoVanApi).ToList();

            var listaCodigoDeVanIntegradas = configuracaoPagamento.Select(x => x.VanApiCodigo).ToList();
            listaCodigoDeVanIntegradas.AddRange(configuracaoCobrancaBancaria.Select(x => x.VanApiCodigo).ToList());
            listaCodigoDeVanIntegradas.AddRange(configuracaoConciliacaoBancaria.Select(x => x.VanApiCodigo).ToList());
            // 0 is always added, so the id list is never empty. Codes shared by several settings
            // still yield one van each, because ObterPor filters the stored vans rather than the
            // codes.
            listaCodigoDeVanIntegradas.Add(0);
            return ObterPor(listaCodigoDeVanIntegradas);

        }
    }
}
