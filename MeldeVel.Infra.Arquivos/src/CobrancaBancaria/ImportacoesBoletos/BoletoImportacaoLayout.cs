/*
 * Maps each semicolon-separated line of the boleto import file onto typed fields with FileHelpers.
 * The library splits a line on ';' and fills the fields in declaration order, so the order below
 * is the column order. Moving, adding or removing a field shifts every column after it. A field
 * with a FieldConverter attribute has its text turned into int, decimal, nullable DateTime or bool
 * by the named converter class. A field without one receives the raw text.
 * CabecalhoArquivoBoletoImportacao repeats the same columns as strings, and
 * BoletoCobracaImportacao holds the typed values.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.ImportacoesBoletos
{
    [DelimitedRecord(";")]
    public class BoletoImportacaoLayout
    {
        /// <summary>
        /// First column. It has no converter and stays text, so leading zeros and non-digit
        /// characters are kept.
        /// </summary>
        public string NossoNumero;
        /// <summary>
        /// Parsed by InteiroConverter. When read through BaseLeitorDeArquivosBoletoImportacao the
        /// engine is in ThrowException mode, so text this converter rejects stops the whole read.
        /// </summary>
        [FieldConverter(typeof(InteiroConverter))]
        public int Status;
        [FieldConverter(typeof(InteiroConverter))]
        public int Situacao;
        [FieldConverter(typeof(InteiroConverter))]
        public int DocOrigem;
        public string CodigoParceiro;
        [FieldConverter(typeof(InteiroConverter))]
        public int ContratoBancario;
        [FieldConverter(typeof(InteiroConverter))]
        public int CodigoEmpresa;
        public string CodigoMeioPagamento;
        /// <summary>
        /// DataConverter fills a nullable DateTime, so the field type allows a line with no date
        /// value.
        /// </summary>
        [FieldConverter(typeof(DataConverter))]
        public DateTime? VencimentoBoleto;
        [FieldConverter(typeof(DataConverter))]
        public DateTime? DataDocumentoOrigem;
        [FieldConverter(typeof(InteiroConverter))]
        public int CodigoParcela;
        /// <summary>
        /// TwoDecimalsConverter reads each decimal column from here through ValorDocumento.
        /// </summary>
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorParcela;
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorCorrecao;
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal JurosContratual;
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal JurosMoraContrato;
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal MultaContratual;
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorAbatimento;
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDesconto;
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal MultaAtraso;
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal JurosMoraAtraso;
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal OutrasTaxas;
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDocumento;
        /// <summary>
        /// Accented field name, matching the header record; BoletoCobracaImportacao spells its
        /// property without the accent.
        /// </summary>
        public string LinhaDigitável;
        public string SerialNF;
        public string NumControle;
        [FieldConverter(typeof(InteiroConverter))]
        public int TipoDocumento;
        [FieldConverter(typeof(InteiroConverter))]
        public int ModalidadeCobrança;
        public string Observacoes;
        [FieldConverter(typeof(InteiroConverter))]
        public int CodigoContaReceber;
        /// <summary>
        /// BoleanoConverter turns this column's text into a bool.
        /// </summary>
        [FieldConverter(typeof(BoleanoConverter))]
        public bool SituacaoManual;
        [FieldConverter(typeof(BoleanoConverter))]
        public bool ParcelasAgrupadas;
        [FieldConverter(typeof(InteiroConverter))]
        public int NumImpressao;
        [FieldConverter(typeof(InteiroConverter))]
        public int NumEmailsEnviados;
        public string MoedaBoleto;
        [FieldConverter(typeof(BoleanoConverter))]
        public bool MoedaEstrangeira;
        [FieldConverter(typeof(InteiroConverter))]
        public int BoletoGeradoPor;
        [FieldConverter(typeof(InteiroConverter))]
        public int NumBoletosEnviados;
        [FieldConverter(typeof(InteiroConverter))]
        public int DanfesEnviados;
        [FieldConverter(typeof(InteiroConverter))]
        public int NumXmlEnviados;
        [FieldConverter(typeof(BoleanoConverter))]
        public bool BoletoSalvoServiçoMeldeVel;
        public string NomeParceiro;
        /// <summary>
        /// This decimal column sits outside the main run of amounts and is also read with
        /// TwoDecimalsConverter.
        /// </summary>
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ImpostoRetinoPagamento;
        [FieldConverter(typeof(DataConverter))]
        public DateTime? DataGeracaoBoleto;
        public string Projeto;
        public string NomeFantasiaParceiro;
        [FieldConverter(typeof(InteiroConverter))]
        public int CodigoAdiantamento;
        public string Uf;
        [FieldConverter(typeof(DataConverter))]
        public DateTime? DataDeEnvio;
        [FieldConverter(typeof(BoleanoConverter))]
        public bool LinhaDigitavelRecalculada;
        [FieldConverter(typeof(InteiroConverter))]
        public int TipoCobranca;
        [FieldConverter(typeof(InteiroConverter))]
        public int EmpresaIdDocumento;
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
        [FieldConverter(typeof(InteiroConverter))]
        public int CondicaoDePagamentoCodigo;
        /// <summary>
        /// Last field, so it takes the last column of each line.
        /// </summary>
        public string InformacaoCobranca;
    }
}
