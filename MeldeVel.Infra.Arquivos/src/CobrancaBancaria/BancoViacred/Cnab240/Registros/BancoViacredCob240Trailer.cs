/*
 * Builds the closing 240-character line of the file: record type 9, the batch and record counts,
 * and blank filler.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoViacred.Cnab240.Registros
{
    [FixedLengthRecord]
    public class BancoViacredCob240Trailer
    {
        [FieldAlign(AlignMode.Right, '0'), FieldFixedLength(3)]
        public string Banco;

        /// <summary>
        /// The padding here is the digit 9, not zero, so an empty batch value is written as 9999.
        /// An empty TipoDeRegistro likewise becomes 9.
        /// </summary>
        [FieldAlign(AlignMode.Right, '9'), FieldFixedLength(4)]
        public string LoteDeServico;

        [FieldAlign(AlignMode.Right, '9'), FieldFixedLength(1)]
        public string TipoDeRegistro = "9";

        [FieldAlign(AlignMode.Right, ' '), FieldFixedLength(9)]
        public string Brancos;

        [FieldAlign(AlignMode.Right, '0'), FieldFixedLength(6)]
        public string QuantidadeLote;

        [FieldAlign(AlignMode.Right, '0'), FieldFixedLength(6)]
        public string QuantidadeRegistro;

        [FieldAlign(AlignMode.Right, '0'), FieldFixedLength(6)]
        public string Zeros;

        [FieldAlign(AlignMode.Right, ' '), FieldFixedLength(205)]
        public string Brancos2;
    }
}
