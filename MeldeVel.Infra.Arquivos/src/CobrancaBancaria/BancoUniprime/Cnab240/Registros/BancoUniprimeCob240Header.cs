/*
 * Defines, for the FileHelpers library, the record-type "0" header line of a fixed-width file: its
 * field widths add up to exactly 240 characters, and the fields are written in declaration order.
 * Bank code "084", type "0" and layout version "082" are preset by initializers. The other fields
 * must be filled before the object goes to a FileHelpers engine.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoUniprime.Cnab240.Registros
{
    [FixedLengthRecord]
    public class BancoUniprimeCob240Header
    {
        /// <summary>
        /// Columns 1–3. Each new instance starts with "084" unless it is overwritten.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoBanco = "084";

        /// <summary>
        /// Columns 4–7, left-padded with zeros, so "1" is written as "0001".
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteServico;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoRegistro = "0";

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoInscricao;

        /// <summary>
        /// Columns 19–32. It is 14 wide here but 15 wide in the batch header, so the same number
        /// gets one more leading zero there.
        /// </summary>
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricao;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoConvenio;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Conta;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DigitoAgenciaConta;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoCoperado;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        /// <summary>
        /// An int written into the single column 143. Only values 0–9 fit the width.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDaRemessa;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string VersaoDoLayout = "082";

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        /// <summary>
        /// Ends the line at column 240. Changing any width above shifts every later column, so the
        /// widths must keep summing to 240.
        /// </summary>
        [FieldFixedLength(74)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;
    }
}
