/*
 * Bundles what one DDA import needs to call a bank API. This covers the bank code and name, the
 * API version and description, and the contract's DDA credentials, URLs, token and its expiry. It
 * also holds the certificate, the communication type, the API object and the contract itself.
 * FabricaDeOrigemDeImportacaoDeDdaApi fills every property except the two due-date bounds.
 */
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Infra.Arquivos.Pagamento.DDAs.DdaOnlinePorApis;
using MeldeVel.Infra.Tipos.TiposDeComunicacao;
using System;

namespace MeldeVel.Dominio.Pagamentos.DDAs.OnlinePorApi
{
    public class OrigemDeImportacaoDeDdaApi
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
        public TipoDeComunicacaoEnum TipoDeComunicacao { get; set; }
        public IDdaOnlineApi DdaOnlineApi { get; set; }
        public ContratoBancarioDePagamento Contrato { get; set; }

        /// <summary>
        /// Not set by the factory, so these remain DateTime.MinValue until the caller supplies the
        /// import's date range.
        /// </summary>
        public DateTime DataVencimentoInicial { get; set; }
        public DateTime DataVencimentoFinal { get; set; }
        public string NrUltimoRegistro { get; set; }
    }
}
