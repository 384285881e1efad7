/*
 * Holds one imported boleto with typed values, one property per column of the import file. The
 * properties follow the field order and types of BoletoImportacaoLayout, and instances are
 * collected in LayoutLeitorBoletoImportacao.BoletosImportacao.
 */
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.ImportacoesBoletos
{
    public class BoletoCobracaImportacao
    {
        public string NossoNumero { get; set; }
        public int Status { get; set; }
        public int Situacao { get; set; }
        public int DocOrigem { get; set; }
        public string CodigoParceiro { get; set; }
        public int ContratoBancario { get; set; }
        public int CodigoEmpresa { get; set; }
        public string CodigoMeioPagamento { get; set; }
        /// <summary>
        /// Dates are nullable, so a missing date is null rather than a placeholder value.
        /// </summary>
        public DateTime? VencimentoBoleto { get; set; }
        public DateTime? DataDocumentoOrigem { get; set; }
        public int CodigoParcela { get; set; }
        /// <summary>
        /// Amounts are decimal, matching the layout fields read through TwoDecimalsConverter, so
        /// fractional values are held without binary rounding.
        /// </summary>
        public decimal ValorParcela { get; set; }
        public decimal ValorCorrecao { get; set; }
        public decimal JurosContratual { get; set; }
        public decimal JurosMoraContrato { get; set; }
        public decimal MultaContratual { get; set; }
        public decimal ValorAbatimento { get; set; }
        public decimal ValorDesconto { get; set; }
        public decimal MultaAtraso { get; set; }
        public decimal JurosMoraAtraso { get; set; }
        public decimal OutrasTaxas { get; set; }
        public decimal ValorDocumento { get; set; }
        /// <summary>
        /// This name has no accent, unlike LinhaDigitável in BoletoImportacaoLayout and
        /// CabecalhoArquivoBoletoImportacao. Any name-based mapping between the types will not pair
        /// this property automatically.
        /// </summary>
        public string LinhaDigitavel { get; set; }
        public string SerialNF { get; set; }
        public string NumControle { get; set; }
        public int TipoDocumento { get; set; }
        /// <summary>
        /// Same accent difference as LinhaDigitavel: the layout field is ModalidadeCobrança.
        /// </summary>
        public int ModalidadeCobranca { get; set; }
        public string Observacoes { get; set; }
        public int CodigoContaReceber { get; set; }
        /// <summary>
        /// The layout reads these flags through BoleanoConverter; here they are plain bools that
        /// default to false.
        /// </summary>
        public bool SituacaoManual { get; set; }
        public bool ParcelasAgrupadas { get; set; }
        public int NumImpressao { get; set; }
        public int NumEmailsEnviados { get; set; }
        public string MoedaBoleto { get; set; }
        public bool MoedaEstrangeira { get; set; }
        public int BoletoGeradoPor { get; set; }
        public int NumBoletosEnviados { get; set; }
        public int DanfesEnviados { get; set; }
        public int NumXmlEnviados { get; set; }
        /// <summary>
        /// This name keeps its accented letter, identical to the layout field, so it does match by
        /// name.
        /// </summary>
        public bool BoletoSalvoServiçoMeldeVel { get; set; }
        public string NomeParceiro { get; set; }
        public decimal ImpostoRetinoPagamento { get; set; }
        public DateTime? DataGeracaoBoleto { get; set; }
        public string Projeto { get; set; }
        public string NomeFantasiaParceiro { get; set; }
        public int CodigoAdiantamento { get; set; }
        public string Uf { get; set; }
        public DateTime? DataDeEnvio { get; set; }
        public bool LinhaDigitavelRecalculada { get; set; }
        public int TipoCobranca { get; set; }
        public int EmpresaIdDocumento { get; set; }
        public string InscricaoParceiro { get; set; }
        public string BeneficiarioFinalCodigo { get; set; }
        public string BeneficiarioFinalNome { get; set; }
        public string NumeroNfse { get; set; }
        /// <summary>
        /// The setter is internal, so only code in this assembly can assign it, unlike every other
        /// property of this class.
        /// </summary>
        public string UfCobranca { get; internal set; }
        public string CodigoMunicipioCobranca { get; set; }
        public string QrCodePix { get; set; }
        public string LinkUrlPix { get; set; }
        public string QueryNfse { get; set; }
        public string TxIdPix { get; set; }
        public int CondicaoDePagamentoCodigo { get; set; }
        public string InformacaoCobranca { get; set; }
    }
}
