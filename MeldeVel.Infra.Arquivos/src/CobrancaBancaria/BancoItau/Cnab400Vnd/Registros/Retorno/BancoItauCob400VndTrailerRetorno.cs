/*
 * Maps the fixed-width trailer line of a return file onto fields for FileHelpers, in column order.
 * Right-aligned fields are padded with zeros, and the two blank fillers are padded with spaces.
 */
using FileHelpers;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab400Vnd.Registros.Retorno
{
    /// <summary>
    /// Trailer of a return file; the widths 1+2+3+205+8+14+160+6+1 add up to the 400 columns of the
    /// layout.
    /// </summary>
    [FixedLengthRecord()]
    public class BancoItauCob400VndTrailerRetorno
    {
        /// <summary>
        /// The default only matters when the record is built in code, because reading a line
        /// overwrites it.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "9";

        /// <summary>
        /// Parsed as integers, so a non-digit in these columns makes the read fail.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int Operacao;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeServico;


        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;


        [FieldFixedLength(205)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;


        /// <summary>
        /// The count and the total stay as text, so callers must convert them themselves.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeTransacao;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ValorTotal;

        [FieldFixedLength(160)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;
    }
}
