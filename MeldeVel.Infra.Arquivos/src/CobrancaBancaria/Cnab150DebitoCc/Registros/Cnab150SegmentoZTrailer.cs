/*
 * Defines the Z trailer of the CNAB 150 file for FileHelpers: code "Z", a six-digit record count
 * and a 17-digit total value, both zero-padded on the left, and 126 blanks, for 150 characters.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.Cnab150DebitoCc.Registros
{
    [FixedLengthRecord]
    public class Cnab150SegmentoZTrailer
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoRegistro = "Z";

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TotalRegistro;

        [FieldFixedLength(17)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ValorTotalRegistroArquivo;

        [FieldFixedLength(126)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos;
    }
}
