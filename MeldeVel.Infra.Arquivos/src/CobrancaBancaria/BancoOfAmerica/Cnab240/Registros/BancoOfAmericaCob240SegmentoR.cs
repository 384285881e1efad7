/*
 * Describes one fixed-width line of a CNAB 240 bank-collection file, the R segment, as a
 * FileHelpers record whose field widths add up to 240 characters. FileHelpers reads and writes the
 * public fields in declaration order, so that order and each width set every column's position.
 * Alignment attributes pad short values to width, and the two discount amounts go through
 * TwoDecimalsConverter.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoOfAmerica.Cnab240.Registros
{
    /// <summary>
    /// Moving, adding or resizing a field shifts every later column, because FileHelpers maps
    /// columns purely by field order.
    /// </summary>
    [FixedLengthRecord]
    public class BancoOfAmericaCob240SegmentoR
    {
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "3";

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistroLote;

        [FieldFixedLength(1)]
        public string Segmento = "R";

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoMovimentoRemessa;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDesconto2;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataDesconto2;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDesconto2;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDesconto3;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataDesconto3;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDesconto3;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoMulta;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataMulta;

        /// <summary>
        /// Unlike the discount amounts, this is plain text with no converter, so the caller
        /// supplies the digits already formatted; "1050" is written as eleven zeros followed by
        /// 1050.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ValorMulta;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem3;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem4;

        /// <summary>
        /// Trailing blank filler: the fields before it take 179 characters, and these 61 bring the
        /// line to 240.
        /// </summary>
        [FieldFixedLength(61)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;
    }
}
