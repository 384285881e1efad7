/*
 * Describes the same semicolon-separated columns as BoletoImportacaoLayout, in the same order.
 * Every field here is a plain string with no converter, so no column can fail a conversion. That
 * includes a line of column titles, which would fail the typed layout's integer, date or decimal
 * converters. Field names, accents included, match BoletoImportacaoLayout one for one, so the two
 * records stay aligned column by column.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.ImportacoesBoletos
{
    [DelimitedRecord(";")]
    public class CabecalhoArquivoBoletoImportacao
    {
        /// <summary>
        /// Column order must stay identical to BoletoImportacaoLayout. A field added there needs
        /// the same field added here at the same position.
        /// </summary>
        public string NossoNumero;
        public string Status;
        public string Situacao;
        public string DocOrigem;
        public string CodigoParceiro;
        public string ContratoBancario;
        public string CodigoEmpresa;
        public string CodigoMeioPagamento;
        public string VencimentoBoleto;
        public string DataDocumentoOrigem;
        public string CodigoParcela;
        public string ValorParcela;
        public string ValorCorrecao;
        public string JurosContratual;
        public string JurosMoraContrato;
        public string MultaContratual;
        public string ValorAbatimento;
        public string ValorDesconto;
        public string MultaAtraso;
        public string JurosMoraAtraso;
        public string OutrasTaxas;
        public string ValorDocumento;
        public string LinhaDigitável;
        public string SerialNF;
        public string NumControle;
        public string TipoDocumento;
        public string ModalidadeCobrança;
        public string Observacoes;
        public string CodigoContaReceber;
        public string SituacaoManual;
        public string ParcelasAgrupadas;
        public string NumImpressao;
        public string NumEmailsEnviados;
        public string MoedaBoleto;
        public string MoedaEstrangeira;
        public string BoletoGeradoPor;
        public string NumBoletosEnviados;
        public string DanfesEnviados;
        public string NumXmlEnviados;
        public string BoletoSalvoServiçoMeldeVel;
        public string NomeParceiro;
        public string ImpostoRetinoPagamento;
        public string DataGeracaoBoleto;
        public string Projeto;
        public string NomeFantasiaParceiro;
        public string CodigoAdiantamento;
        public string Uf;
        public string DataDeEnvio;
        public string LinhaDigitavelRecalculada;
        public string TipoCobranca;
        public string EmpresaIdDocumento;
        public string InscricaoParceiro;
        public string BeneficiarioFinalCodigo;
        public string BeneficiarioFinalNome;
        public string NumeroNfse;
        public string UfCobranca;
        public string CodigoMunicipioCobranca;
        public string QrCodePix;
        public string LinkUrlPix;
        public string QueryNfse;
        public string TxIdPix;
        public string CondicaoDePagamentoCodigo;
        /// <summary>
        /// Last column, matching the last field of BoletoImportacaoLayout.
        /// </summary>
        public string InformacaoCobranca;
    }
}
