/*
 * Maps the type "2" message record to FileHelpers fields. The record holds four 80-column message
 * texts, two more discount date and value pairs, and the charge's account identifiers. It closes
 * with the NossoNumero and the six-digit file sequence. The widths add up to exactly 400 columns,
 * and ExactLength rejects a line of any other length on reading.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400OSS.Registros
{
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class BancoBradescoCob400OssDetalhe2
    {
        /// <summary>
        /// Record type "2" in the first column identifies the message record.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "2";

        #region Detalhe 2

        [FieldFixedLength(80)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem1;

        [FieldFixedLength(80)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem2;

        [FieldFixedLength(80)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem3;

        [FieldFixedLength(80)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem4;

        /// <summary>
        /// This date is plain text with no converter, so the caller formats the six digits; an
        /// empty value is written as "000000".
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataLimiteDesconto2;

        /// <summary>
        /// TwoDecimalsConverter renders this value, which is then zero-filled on the left to 13
        /// columns, as in the type-1 amount fields.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDesconto2;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataLimiteDesconto3;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDesconto3;

        /// <summary>
        /// Seven filler columns that separate the discounts from the account data.
        /// </summary>
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Carteira;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContaCorrente;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ContaCorrenteDigito;

        /// <summary>
        /// Zero-filled on the left to 12 columns, the same width as NossoNumero in the type-1
        /// record.
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NossoNumero;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;

        #endregion
    }
}
