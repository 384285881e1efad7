/*
 * Describes two 240-character detail records, segments A and B of record type 3, that FileHelpers
 * reads and writes field by field in declaration order. Segment A carries the transfer itself:
 * clearing chamber, payee bank, branch and account, payment date and amounts. Segment B carries
 * the payee's CPF/CNPJ, delivery address and the amounts of the billed document. Both open with
 * the same bank code, lot, record type and sequence number, so a reader tells them apart by the
 * segment letter at position 14. ExactLength makes a read fail on any line whose length differs
 * from the sum of the field widths.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoTokio.Cnab240.Registros.Lote1
{
    #region segmento A

    /// <summary>
    /// The widths below sum to 240. Fields are laid out in declaration order, so moving, resizing
    /// or adding one shifts every later column and breaks the exact length.
    /// </summary>
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class BancoTokio240SegmentoA
    {
        [FieldFixedLength(3), CampoObrigatorio()]
        public string CodigoDoBanco = "456";

        /// <summary>
        /// Zero-padded on the left to four characters, so lot 1 is written as 0001.
        /// </summary>
        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public Int32 CodigoDoLote;

        [FieldFixedLength(1), CampoObrigatorio()]
        public string TipoDeRegistro = "3";

        /// <summary>
        /// Five zero-padded digits, so sequence 12 becomes 00012.
        /// </summary>
        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public Int32 NumeroSequencialDoRegistro;

        [FieldFixedLength(1), CampoObrigatorio()]
        public string Segmento = "A";

        /// <summary>
        /// The Int32 is written as a single zero-padded character.
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public Int32 TipoDeMovimento;

        #region INSTRUÇÕES DO MOVIMENTO

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string InstrucaoParaMovimento;

        #endregion

        /// <summary>
        /// String codes are right-aligned and zero-filled, so a value of "18" becomes "018".
        /// </summary>
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string Camara;

        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string BancoFavorecido;

        #region AGENCIA

        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string AgenciaFavorecido;

        /// <summary>
        /// Check digits are single characters right-aligned with spaces, so an empty digit is
        /// written as one blank.
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, ' ')]
        public string AgenciaFavorecidoDigito;

        #endregion

        #region CONTA

        [FieldFixedLength(12), FieldAlign(AlignMode.Right, '0')]
        public string ContaFavorecido;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, ' ')]
        public string ContaFavorecidoDigito;

        #endregion

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, ' ')]
        public string ContaFavorecidoDigitoAgenciaEConta;

        [FieldFixedLength(30), FieldAlign(AlignMode.Right, ' ')]
        public string NomeDoFavorecido;

        /// <summary>
        /// Has no FieldAlign, so FileHelpers' default left alignment with trailing spaces fills
        /// these 20 characters.
        /// </summary>
        [FieldFixedLength(20)]
        public string SeuNumero;

        /// <summary>
        /// Written and read as day, month and four-digit year in eight characters with no
        /// separators.
        /// </summary>
        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDoPagamento;

        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeMoeda;

        /// <summary>
        /// The decimal goes through TwoDecimalsConverter and is then right-aligned with zeros into
        /// 15 characters.
        /// </summary>
        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoPagamento;

        [FieldFixedLength(20), FieldAlign(AlignMode.Right, ' ')]
        public string NossoNumero;

        /// <summary>
        /// Unlike DataDoPagamento, this date is a plain string that is zero-filled to eight
        /// characters rather than parsed by the date converter.
        /// </summary>
        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string DataRealDoPagamento;

        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorRealDoPagamento;

        [FieldFixedLength(40), FieldAlign(AlignMode.Right, ' ')]
        public string Informacao2;

        #region FINALIDADE DETALHE

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, ' ')]
        public string FinalidadeDoc;

        [FieldFixedLength(5), FieldAlign(AlignMode.Right, ' ')]
        public string FinalidadeTed;

        #endregion

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, ' ')]
        public string FinalidadeComplementar;


        [FieldFixedLength(3), FieldAlign(AlignMode.Right, ' ')]
        public string MoedaTipo = "GALTAVEX";


        /// <summary>
        /// Three left-aligned characters, so an empty value is written as three spaces.
        /// </summary>
        [FieldFixedLength(3), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, ' ')]
        public string AvisoAoFavorecido;

        /// <summary>
        /// The last field, which ends the record at position 240.
        /// </summary>
        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public string Ocorrencias;
    }


    #endregion

    #region segmento B

    /// <summary>
    /// Shares its first 13 positions with segment A, and its widths also sum to 240.
    /// </summary>
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class BancoTokio240SegmentoB
    {
        [FieldFixedLength(3), CampoObrigatorio()]
        public string CodigoDoBanco = "456";

        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public Int32 CodigoDoLote;

        [FieldFixedLength(1), CampoObrigatorio()]
        public string TipoDeRegistro = "3";

        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public Int32 NumeroSequencialDoRegistro;

        /// <summary>
        /// The B at position 14 is what separates this record from segment A, which uses the same
        /// opening layout.
        /// </summary>
        [FieldFixedLength(1), CampoObrigatorio()]
        public string Segmento = "B";

        [FieldFixedLength(3), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        /// <summary>
        /// An Int32 in one character with no alignment attribute, so it holds a single digit placed
        /// just before the 14-digit CPF/CNPJ.
        /// </summary>
        [FieldFixedLength(1), CampoObrigatorio()]
        public Int32 TipoDaInscricaoDaEmpresa;

        //4.2 BenefNrInsc1 2 14 N Número do CPF/CNPJ do Favorecido/beneficiário
        [FieldFixedLength(14), FieldAlign(AlignMode.Right, '0')]
        public string NumerodaInscricaoDoFavorecido;

        //4.3 BenefLogr A 30 X Endereço de entrega do documento de cobrança
        [FieldFixedLength(30)]
        public string EnderecoDoFavorecido;

        //4.4 BenefNro A 5 N Número do local onde será efetuada entrega do documento de cobrança
        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoFavorecido;

        //4.5 BenefCompl A 15 X Complemento do local onde será efetuada entrega do documento de cobrança
        [FieldFixedLength(15), FieldAlign(AlignMode.Left, ' ')]
        public string ComplementoDoFavorecido;

        //4.6 BenefBairro A 15 X Bairro do local onde será efetuada entrega do documento de cobrança
        [FieldFixedLength(15), FieldAlign(AlignMode.Left, ' ')]
        public string BairroDoFavorecido;

        //4.7 BenefCid A 20 X Cidade do local onde será efetuada entrega do documento de cobrança
        [FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')]
        public string CidadeDoFavorecido;

        //4.8 BenefCEP A 8 N CEP do local onde será efetuada entrega do documento de cobrança
        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string CepDoFavorecido;

        //4.9 BenerfUF A 2 X Estado do local onde será efetuada entrega /remessa do documento de cobrança
        [FieldFixedLength(2), FieldAlign(AlignMode.Left, ' ')]
        public string EstadoDoFavorecido;

        //4.10 BenefDtVenc DATE 8 Número (data) de vencimento do título da cobrança. Obs: Caso o título esteja ‘vencido’, preencher com a data do dia da operação.
        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDoVencimento;

        /// <summary>
        /// The first of five consecutive 15-character amounts, each passed through
        /// TwoDecimalsConverter and zero-filled on the left.
        /// </summary>
        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoDocumento;

        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDeAbatimento;

        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoDesconto;

        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDeMora;

        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDeMulta;

        //4.16 BenefSacdoDoct A 15 X Número do documento de cobrança do Referência do Favorecido
        [FieldFixedLength(15), FieldAlign(AlignMode.Left, ' ')]
        public string NrDocumentoDoFavorecido;

        /// <summary>
        /// One character, right-aligned with a space, as in segment A.
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, ' ')]
        public string AvisoAoFavorecido;

        [FieldFixedLength(6), FieldAlign(AlignMode.Right, ' ')]
        public string CodigoUgCentraliuzadora;

        /// <summary>
        /// Eight characters here against ten in segment A, so the record still ends at position 240
        /// after the six-character field before it.
        /// </summary>
        [FieldFixedLength(8), FieldAlign(AlignMode.Left, ' ')]
        public string Ocorrencias;
    }

    #endregion
}
