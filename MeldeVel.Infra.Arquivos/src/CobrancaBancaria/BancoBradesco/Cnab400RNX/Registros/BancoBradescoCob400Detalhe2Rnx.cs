/*
 * Lays out a Bradesco CNAB 400 type 2 detail line for FileHelpers: four 80-column message fields,
 * the second and third discount dates and amounts, and the account and NossoNumero of the title.
 * The widths add up to exactly 400 columns. The plain FixedLengthRecord attribute makes the engine
 * expect lines of that exact length.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400RNX.Registros
{
    [FixedLengthRecord]
    public class BancoBradescoCob400Detalhe2Rnx
    {
        /// <summary>
        /// The record type is the first column.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "2";

        [FieldFixedLength(80)]
        [FieldAlign(AlignMode.Left)]
        public string Mensagem1;

        [FieldFixedLength(80)]
        [FieldAlign(AlignMode.Left)]
        public string Mensagem2;

        [FieldFixedLength(80)]
        [FieldAlign(AlignMode.Left)]
        public string Mensagem3;

        [FieldFixedLength(80)]
        [FieldAlign(AlignMode.Left)]
        public string Mensagem4;

        /// <summary>
        /// These discount dates are six-character text with no date converter, so callers must
        /// format them; the paired amounts use TwoDecimalsConverter like the type 1 record.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataDesconto2;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDesconto2;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataDesconto3;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDesconto3;

        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroCarteira;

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
        /// Same width and zero padding as NossoNumero in the type 1 detail.
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NossoNumero;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
    }
}
