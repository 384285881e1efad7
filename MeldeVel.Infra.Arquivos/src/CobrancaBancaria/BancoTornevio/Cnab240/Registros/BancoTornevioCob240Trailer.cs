/*
 * Maps the final line of a CNAB240 file, which holds the counts of lots and records in 240 fixed
 * columns.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoTornevio.Cnab240.Registros
{
    [FixedLengthRecord]
    public class BancoTornevioCob240Trailer
    {
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        /// <summary>
        /// Padding here uses 9 rather than zero, so an empty value is written as 9999 and a value
        /// of 1 as 9991.
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '9')]
        public string LoteDeServico;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '9')]
        public string TipoDeRegistro = "9";

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos;

        /// <summary>
        /// Counts are strings, so the caller must format them; FileHelpers only pads them with
        /// zeros to six columns.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeLote;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeRegistro;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros;

        [FieldFixedLength(205)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos2;

    }
}
