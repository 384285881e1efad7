/*
 * Holds everything one VAN API run needs for a bank: the API's connection settings and token, the
 * bank, the date range and the process kind, plus the record it came from.
 */
using MeldeVel.Dominio.IntegracaosVanOnline.Vans;
using System;
using VansOnlinePorApiArquivos = MeldeVel.Infra.Arquivos.VansOnlinePorApi;

namespace MeldeVel.Dominio.IntegracaosVanOnline.Layouts
{
    public class OrigemDeIntegracaoVanApi
    {
        public string BancoCodigo { get; set; }
        public string BancoNome { get; set; }
        public string DescricaoApi { get; set; }
        public int TipoAmbienteApi { get; set; }
        public string VersaoApi { get; set; }
        public string ChaveAutenticacao1Api { get; set; }
        public string ChaveAutenticacao2Api { get; set; }
        public string ChaveAutenticacao3Api { get; set; }
        public string UrlTokenApi { get; set; }
        public string UrlProcessoApi { get; set; }
        public string TokenApi { get; set; }
        public DateTime ValidadeTokenApi { get; set; }
        public int CertificadoApi { get; set; }
        public VansOnlinePorApiArquivos.IIntegracaoVanOnlineApi IntegracaoVanOnlineApi { get; set; }
        public VanOnlineApi VanOnlineApi { get; set; }
        /// <summary>
        /// Typed as object. The factory stores a ContratoBancarioDePagamento, ContratoBancario or
        /// ExtratoConfiguracao here, matching ProcessoVanEnum Pagamento, Cobranca or DDA
        /// respectively.
        /// </summary>
        public object OrigemIntegracao { get; set; }
        /// <summary>
        /// The factory sets both dates to today.
        /// </summary>
        public DateTime DataDeOperacaoInicial { get; set; }
        public DateTime DataDeOperacaoFinal { get; set; }
        public VansOnlinePorApiArquivos.ProcessoVanEnum ProcessoVanEnum { get; set; }
    }
}
