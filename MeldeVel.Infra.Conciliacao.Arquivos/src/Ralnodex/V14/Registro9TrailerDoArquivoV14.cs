/*
 * Maps a 250-column totals line with a record count, a net amount split into a sign column and a
 * 17-digit magnitude, and a CV count. An optional 209-column filler follows, so a line may end at
 * column 41.
 */
using FileHelpers;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Ralnodex.V14
{
    [FixedLengthRecord(FixedMode.AllowLessChars)]
    public class Registro9TrailerDoArquivoV14
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;//num (1)
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TotalDeRegistro;//num(11)
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string SinalValorLiquido;//alfa(1)
        [FieldFixedLength(17)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorLiquido;//num(17)
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        public int QuantidadeTotalCvs;//num(11)
        [FieldFixedLength(209)]
        [FieldAlign(AlignMode.Left, ' ')]
        [FieldOptional]
        public string UsoRalnodex;//alfa(209)
    }
}
