/*
 * Reads one CNAB400 return detail line with FileHelpers, taking fields in declaration order across
 * 400 characters. Unlike the remittance detail, it parses some dates into DateTime:
 * DataDaOcorrencia with FileHelpers' built-in ddMMyy converter, and DataPagamento through
 * DataOuZerosConverter. DataVencimento and DataEmissaoTitulo stay as raw 6-character strings, so
 * zero-filled values in them reach the caller as text and are not parsed. NumeroTitulo follows
 * ValorDoTitulo here, which is the reverse of the remittance order.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400RUBI.Registros.Retorno
{
    // Layout 1 - Detalhe - Retorno
    [FixedLengthRecord()]
    public class BancoBradescoCob400Detalhe1RetornoRubi
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "1";

        [FieldFixedLength(21)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoEmpresa;

        [FieldFixedLength(32)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ControleEmpresa;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NossoNumero;

        [FieldFixedLength(36)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        /// <summary>
        /// The two-digit code is kept as text, so leading zeros such as "02" stay intact for
        /// lookup.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoOcorrencia;

        /// <summary>
        /// Uses the built-in date converter, so a value that is not a valid ddMMyy date, such as
        /// "000000", makes FileHelpers raise a conversion error for the line.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public System.DateTime DataDaOcorrencia;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataVencimento;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDoTitulo;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroTitulo;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataEmissaoTitulo;

        [FieldFixedLength(71)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos5;

        /// <summary>
        /// The rebate, discount, credit and interest/penalty amounts are four consecutive
        /// 13-character fields converted by TwoDecimalsConverter, spanning characters 227 to 278.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorAbatimento;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDesconto;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDoCredito;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorMoraMulta;

        /// <summary>
        /// Parsed as ddMMyy. A zero-filled or blank payment date is read as DateTime.MinValue.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldConverter(typeof(DataOuZerosConverter), "ddMMyy")]
        public System.DateTime DataPagamento;

        [FieldFixedLength(17)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos6;

        /// <summary>
        /// Four characters, kept as text so that codes keep their leading zeros.
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string MotivoRejeicao;

        [FieldFixedLength(89)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string brancos7;

        /// <summary>
        /// Six digits that end the line at position 400.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;
    }
}
