/*
 * Carries what an online statement fetch needs: bank identity, up to three authentication keys,
 * the token and process URLs, token value and validity, the matched API object and its source
 * configuration, plus an initial and a final operation date.
 * FabricaDeOrigemDeImportacaoDeExtratoApi fills every property except the two operation dates.
 */
using System;
using MeldeVel.Dominio.ConciliacaoBancaria.Configuracoes;
using MeldeVel.Infra.Arquivos.ConciliacaoBancaria.OnlinePorApis;
using MeldeVel.Infra.Tipos.TiposDeComunicacao;

namespace MeldeVel.Dominio.ConciliacaoBancaria.ExtratosOnline
{
    public class OrigemDeImportacaoDeExtratoApi
    {
        public string BancoCodigo { get; set; }
        public string BancoNome { get; set; }
        /// <summary>
        /// The factory sets this to "WebService - " followed by the bank name.
        /// </summary>
        public string DescricaoApi { get; set; }
        public int TipoAmbienteApi { get; set; }
        /// <summary>
        /// Holds the matched API's CodigoApi, which equals the configuration's VersaoApi.
        /// </summary>
        public string VersaoApi { get; set; }
        public string ChaveAutenticacao1Api { get; set; }
        public string ChaveAutenticacao2Api { get; set; }
        public string ChaveAutenticacao3Api { get; set; }
        public string UrlTokenApi { get; set; }
        public string UrlProcessoApi { get; set; }
        public string TokenApi { get; set; }
        public DateTime ValidadeTokenApi { get; set; }
        public int CertificadoApi { get; set; }
        public TipoDeComunicacaoEnum TipoDeComunicacao { get; set; }
        public IExtratoBancarioOnlineApi ExtratoBancarioOnlineApi { get; set; }
        public ExtratoConfiguracao? ExtratoConfiguracao { get; set; }
        /// <summary>
        /// The factory does not set this or DataDeOperacaoFinal. Both stay DateTime.MinValue until
        /// a caller assigns them.
        /// </summary>
        public DateTime DataDeOperacaoInicial { get; set; }
        public DateTime DataDeOperacaoFinal { get; set; }
    }
}
