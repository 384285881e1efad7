/*
 * Maps the closing record Z of the Banco do Brasil 150-character file through FileHelpers: a
 * six-character record count, a 17-character total value passed through TwoDecimalsConverter, and
 * space filler that brings the line to 150 characters.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoBrasil.Cnab150.Registro
{
    [FixedLengthRecord]
    public class BancoDoBrasilCob150SegmentoZTrailer
    {
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TotalRegistro;

        [FieldFixedLength(17)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorTotalRegistroArquivo;

        [FieldFixedLength(126)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoRegistro = "Z";
    }
}
