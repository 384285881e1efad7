/*
 * Holds the settings for one statement download and hands the work to the handler registered for
 * its API code. ProcessarNoWebService and TestarComunicacaoComWebService both resolve a handler
 * through ObtenhaRegistradorDePagamento. That method passes this object to the handler as
 * ProcessoOnline, so the handler can read the credentials, addresses, dates and accounts set here.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.OnlinePorApis
{
    public class ExtratoBancarioOnline : IExtratoBancarioOnline
    {
        public ExtratoBancarioOnline()
        {
            ExtratoTransacoes = new List<ExtratoTransacao>();
        }

        public string CodigoApi { get; set; }

        public string BancoCodigo { get; set; }

        public IEntidadeBancaria Cedente { get; set; }

        public string WsUriToken { get; set; }

        public string WsUriRegistro { get; set; }

        public string Token { get; set; }

        public DateTime ValidadeToken { get; set; }

        public string ChaveAutenticacao1 { get; set; }
        public string ChaveAutenticacao2 { get; set; }
        public string ChaveAutenticacao3 { get; set; }
        /// <summary>
        /// The list is filled only by ProcessarNoWebService and is never cleared, so repeated calls
        /// on one instance accumulate transactions.
        /// </summary>
        public List<ExtratoTransacao> ExtratoTransacoes { get; private set; }
        public DateTime DataInicial { get; set; }
        public DateTime DataFinal { get; set; }
        public DateTime DataDoArquivo { get; private set; }
        public string NomeDoArquivo { get; private set; }

        public List<IParametroApi> ParametrosApi { get; set; }
        public List<ContasApi> ContasApi { get; set; }

        public void PreencherNomeDoArquivo(string nomeDoArquivo)
        {
            NomeDoArquivo = nomeDoArquivo;
        }

        public void PreecherDataDoArquivo(DateTime dataDoArquivo)
        {
            // Only the date part is kept: a value at 14:30 on some day is stored as midnight of
            // that day.
            DataDoArquivo = dataDoArquivo.Date;
        }

        public object Certificado { get; set; }

        public string LayoutCodigo { get; set; }

        public EnumTipoAmbienteProcessoApi TipoDeAmbiente { get; set; }

        public void ProcessarNoWebService(List<IDocumento> documentosCobranca, EnumTipoProcessoWebService processoWebService)
        {
            // Each document is cast to ExtratoTransacao, so any other IDocumento type throws
            // InvalidCastException before any API call. The handler then receives this same list
            // instance.
            documentosCobranca.ForEach(f => ExtratoTransacoes.Add((ExtratoTransacao)f));

            var manipuladorDeWebServices = ObtenhaRegistradorDePagamento();
            manipuladorDeWebServices.ExtratoTransacoes = ExtratoTransacoes;
            manipuladorDeWebServices.ProcessoWebService = processoWebService;
            manipuladorDeWebServices.ProcessarNoWebService();
        }

        private BaseExtratoBancarioOnline ObtenhaRegistradorDePagamento()
        {
            var fabricaDeWebService = FabricaDeExtratoBancarioOnline.ObtenhaInstancia();
            var apis = new ExtratoBancarioOnlineApis();
            // When no API has this CodigoApi, the result is null, CrieManipuladorDeWebService
            // fails reading its code, and it throws its wrapped exception. Every call rebuilds the
            // API list by instantiating each handler type.
            var processoOnlineApi = apis.ObterTodasAsApis().FirstOrDefault(a => a.CodigoApi == CodigoApi);
            var manipuladorDeWebServices = fabricaDeWebService.CrieManipuladorDeWebService(processoOnlineApi);
            // The handler reads its configuration back through this reference, so properties must
            // be set before processing or testing.
            manipuladorDeWebServices.ProcessoOnline = this;
            return manipuladorDeWebServices;
        }

        public string TestarComunicacaoComWebService()
        {
            var manipuladorDeWebServices = ObtenhaRegistradorDePagamento();
            return manipuladorDeWebServices.TestarComunicacaoComWebService().ToString();
        }

    }

}
