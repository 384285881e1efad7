/*
 * Maps a 150-character fixed-width line (1+6+17+126) with FileHelpers. It carries a count in a
 * six-character zero-filled string and a decimal in 17 columns, and padding fills the rest.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoTornevio.Cnab150.Registros
{
    [FixedLengthRecord]
    public class BancoTornevioCob150SegmentoZTrailer
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoRegistro = "Z";

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TotalRegistro;

        /// <summary>
        /// Two columns wider than the 15-column amounts in E and F, so it can hold a larger value
        /// in the same format.
        /// </summary>
        [FieldFixedLength(17)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorTotalRegistroArquivo;

        [FieldFixedLength(126)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;
    }
}
