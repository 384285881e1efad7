/*
 * Maps the closing Z line of the Sicredi CNAB 150 file: a six-character record count, a
 * 17-character total value and filler.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSicredi.Cnab150.Registro
{
    /// <summary>
    /// Trailer Z, exactly 150 characters: 1+6+17+126.
    /// </summary>
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class BancoSicrediCob150SegmentoZTrailer
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoRegistro = "Z";

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TotalRegistro;

        /// <summary>
        /// Two characters wider than the 15-character values in records E and F, and zero-padded on
        /// the left through TwoDecimalsConverter.
        /// </summary>
        [FieldFixedLength(17)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorTotalRegistroArquivo;
        
        [FieldFixedLength(126)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos;
    }
}
