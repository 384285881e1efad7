/*
 * Maps the closing Z line of the same layout, read and written in declaration order by
 * FileHelpers: 6 + 17 + 126 + 1 columns also total 150, with the record letter in the final
 * position.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoABNAmro.Cnab150.Registros
{
    [FixedLengthRecord()]
    public class BancoAbnAmroCob150SegmentoZTrailer
    {
        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string TotalRegistro;

        [FieldFixedLength(17), FieldConverter(typeof(TwoDecimalsConverter)),
            FieldAlign(AlignMode.Right, '0')]
        public decimal ValorTotalRegistroArquivo;

        [FieldFixedLength(126), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string CodigoRegistro = "Z";

    }
}
