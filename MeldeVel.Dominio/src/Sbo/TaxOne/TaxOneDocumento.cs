/*
 * Holds one service document's full data in a flat shape. The record covers lot ids, document
 * identity and status flags, the transmission and substitution data, then the Prestador and
 * Tomador name, address and contact fields. The last group is the tax and service amounts. Every
 * monetary field is a decimal. Codes such as status, nature of operation and IBGE numbers are
 * plain ints with no enum wrapper here.
 */
using System;

namespace MeldeVel.Dominio.Sbo.TaxOne
{
    public class TaxOneDocumento
    {
        public long LoteId { get; set; }

        /// <summary>
        /// A second long lot id held beside LoteId. Nothing in this class links the two.
        /// </summary>
        public long LoteIdModificado { get; set; }

        public int EmpresaId { get; set; }

        public int TipoDocumento { get; set; }

        public int DocumentoId { get; set; }

        public DateTime DataCriacao { get; set; }

        public string ChaveNfe { get; set; }

        /// <summary>
        /// A raw int, unlike InvoiceProcesso, which also exposes its status through an enum.
        /// </summary>
        public int StatusId { get; set; }

        public bool EhManual { get; set; }

        /// <summary>
        /// The NFSe serial is a string, while NumeroRps below is an int.
        /// </summary>
        public string SerialNfSe { get; set; }

        public bool EhCancelada { get; set; }

        public int CodigoCancelamento { get; set; }

        public bool EhArquivoTexto { get; set; }

        public int NaturezaDaOperacao { get; set; }

        public int CodigoIbgePrestador { get; set; }

        public int NumeroRps { get; set; }

        //O número do lote como veio do retorno da prefeitura, pode ser diferente do lote que esta no Sap por se tratar de um lote de envio do taxOne.
        public long LoteDeEnvio { get; set; }

        /// <summary>
        /// Número do lote que sera substituido no caso de NFSe
        /// </summary>
        public long NfseASerSubstituida { get; set; }

        public int NumeroTransmissao { get; set; }

        /// <summary>
        /// Flag paired with NfseASerSubstituida, which holds the number being replaced.
        /// </summary>
        public bool EhSubstituicao { get; set; }

        public string EnderecoPrestacao { get; set; }

        public DateTime DataDeEmissao { get; set; }

        public string CnpjPrestador { get; set; }

        public string InscricaoMunicipalPrestador { get; set; }

        public string RazaoSocialPrestador { get; set; }

        public string EnderecoPrestador { get; set; }

        public string MunicipioPrestador { get; set; }

        public string UfPrestador { get; set; }

        /// <summary>
        /// A separate int from CodigoIbgePrestador above, and each is set independently.
        /// </summary>
        public int IbgePrestador { get; set; }

        public string CepPrestador { get; set; }

        public string TelefonePrestador { get; set; }

        public string CpfCnpjTomador { get; set; }

        public string InscricaoMunicipalTomador { get; set; }

        public string RazaoSocialTomador { get; set; }

        public string LogradouroTomador { get; set; }

        public string NumeroEnderecoTomador { get; set; }

        public string BairroTomador { get; set; }

        public string CidadeTomador { get; set; }

        public string UfTomador { get; set; }

        public int IbgeTomador { get; set; }

        public string CepTomador { get; set; }

        public string TelefoneTomador { get; set; }

        public string EmailTomador { get; set; }

        public string ItemListaServico { get; set; }

        public string Discriminacao { get; set; }

        /// <summary>
        /// Tax amounts from here to ValorIss are decimals, so totals built from them avoid binary
        /// rounding.
        /// </summary>
        public decimal ValorPis { get; set; }

        public decimal ValorCofins { get; set; }

        public decimal ValorIr { get; set; }

        public decimal ValorInss { get; set; }

        public decimal ValorCsll { get; set; }

        public decimal ValorDeducoes { get; set; }

        public decimal ValorDescontoIncondicionado { get; set; }

        public decimal ValorDescontoCondicionado { get; set; }

        public decimal ValorOutrasRetencoes { get; set; }

        public decimal ValorServico { get; set; }

        public decimal ValorLiquido { get; set; }

        public decimal ValorAliquotaIss { get; set; }

        public decimal ValorIss { get; set; }

        /// <summary>
        /// A decimal amount, not a bool flag.
        /// </summary>
        public decimal IssRetido { get; set; }

        /// <summary>
        /// A decimal, so fractional service quantities can be stored.
        /// </summary>
        public decimal QtdServicos { get; set; }

    }
}
