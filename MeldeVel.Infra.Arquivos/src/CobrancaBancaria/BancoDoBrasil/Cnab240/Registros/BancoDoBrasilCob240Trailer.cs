/*
 * Maps the 240-character closing record that holds lot and record counts, with TipoDeRegistro
 * defaulting to "9".
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoBrasil.Cnab240.Registros
{
    [FixedLengthRecord]
    public class BancoDoBrasilCob240Trailer
    {
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        /// <summary>
        /// Padded with '9' rather than '0', so a shorter value is filled on the left with nines; a
        /// value of "9" is written as "9999".
        /// </summary>
        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '9')]
        public string LoteDeServico;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '9')]
        public string TipoDeRegistro = "9";

        [FieldFixedLength(9), FieldAlign(AlignMode.Right, ' ')]
        public string Brancos;

        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeLote;

        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeRegistro;

        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string Zeros;

        [FieldFixedLength(205), FieldAlign(AlignMode.Right, ' ')]
        public string Brancos2;
    }
}
