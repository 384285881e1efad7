/*
 * Maps the Z trailer of a Santander CNAB150 file for FileHelpers: record letter, six-digit record
 * count, a 17-position total through TwoDecimalsConverter and 126 blanks, 150 characters in all.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSantander.Cnab150.Registros
{
    [FixedLengthRecord]
    public class BancoSantanderCob150SegmentoZTrailer
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoRegistro = "Z";

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TotalRegistro;

        [FieldFixedLength(17)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorTotalRegistroArquivo;

        [FieldFixedLength(126)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;
    }
}
