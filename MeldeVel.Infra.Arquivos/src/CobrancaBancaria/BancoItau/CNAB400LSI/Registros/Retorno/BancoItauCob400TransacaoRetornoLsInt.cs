/*
 * Maps one 400-column transaction line of the return file onto typed fields for the FileHelpers
 * fixed-length engine. The first 110 columns match the type 4 detail record: registration, agency
 * and account, our-number, wallet and occurrence code. After them come the occurrence date,
 * document number, title value, collecting bank and agency, a cheque value, magnetic band text,
 * return reason and sequence number. The engine parses the date field and the two value fields
 * through converters, so a malformed value in one of them fails the read of that line.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.CNAB400LSI.Registros.Retorno
{
    /// <summary>
    /// Transaction return record. FileHelpers reads the fields by declaration order and width, so
    /// changing any width shifts every later field.
    /// </summary>
    [FixedLengthRecord()]
    public class BancoItauCob400TransacaoRetornoLsInt
    {
        /// <summary>
        /// The type code "1" is read from the start of the line. This default only applies to
        /// instances built in code.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoRegistro = "1";

        /// <summary>
        /// Columns 2 and 3. The layout of columns 1 to 110 must stay in step with the detail
        /// record.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoInscricao;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricao;

        /// <summary>
        /// Columns 18 to 21.
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]

        public string Agencia;
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]

        public string Zeros;
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]

        public string Conta;
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]

        public string DvAgenciaConta;
        /// <summary>
        /// Columns 30 to 37 and then 38 to 62.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, ' ')]

        public string Brancos;
        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left, ' ')]

        public string Brancos2;
        /// <summary>
        /// Columns 63 to 70.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]

        public string NossoNumero;
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Left, ' ')]

        public string AgenciaDoCheque;
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]

        public string Carteira;
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]

        public string NossoNumeroBanco;
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]

        public string DacNossoNumero;
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Left, ' ')]

        public string Brancos3;
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]

        public string CodigoCarteira;
        /// <summary>
        /// Columns 109 and 110.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]

        public string CodigoOcorrencia;
        /// <summary>
        /// Columns 111 to 116, parsed with the ddMMyy pattern. For example, "150324" yields day 15,
        /// month 03, year 24, and .NET expands the two-digit year. A value such as six zeros is not
        /// a valid date, so conversion fails and the line is not read.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataOcorrencia;

        /// <summary>
        /// Columns 117 to 126.
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]

        public string NumeroDocumento;
        /// <summary>
        /// Columns 127 to 134.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]

        public string ConfirmacaoNossoNumero;
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Left, ' ')]

        public string Brancos4;
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]

        public string Zeros2;
        /// <summary>
        /// Columns 153 to 165, converted by TwoDecimalsConverter.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorTitulo;

        /// <summary>
        /// Columns 166 to 173: bank code, collecting agency and its check digit.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]

        public string CodigoBanco;
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]

        public string AgenciaCobradora;
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]

        public string DvAgenciaCobradora;
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]

        public string Brancos5;
        /// <summary>
        /// Columns 176 to 253.
        /// </summary>
        [FieldFixedLength(78)]
        [FieldAlign(AlignMode.Right, '0')]

        public string Zeros3;
        /// <summary>
        /// Columns 254 to 266, converted the same way as ValorTitulo.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorCheque;

        [FieldFixedLength(26)]
        [FieldAlign(AlignMode.Right, '0')]

        public string Zeros4;
        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Left, ' ')]

        public string Brancos6;
        [FieldFixedLength(23)]
        [FieldAlign(AlignMode.Right, '0')]

        public string Zeros5;
        /// <summary>
        /// Columns 325 to 354, kept as raw text.
        /// </summary>
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]

        public string BandaMagnetica;
        [FieldFixedLength(23)]
        [FieldAlign(AlignMode.Left, ' ')]

        public string Brancos7;
        /// <summary>
        /// Columns 378 and 379.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]

        public string MotivoDevolucao;
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]

        public string Brancos8;
        /// <summary>
        /// Columns 395 to 400, the last six columns.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]

        public string NumeroSequencial;
    }
}
