/*
 * Maps the trailer line (record type 9) that closes the file: total record count, signed net
 * amount and total CV count. These take 41 data columns, followed by an optional 209-column
 * UsoRalnodex filler that reaches 250.
 */
using FileHelpers;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Ralnodex.V13
{
    [FixedLengthRecord(FixedMode.AllowLessChars)]
    public class Registro9TrailerDoArquivoV13
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TotalDeRegistro;
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string SinalValorLiquido;
        /// <summary>
        /// A 17-column amount, wider than the 13-column amounts of the detail lines, with its sign
        /// in SinalValorLiquido.
        /// </summary>
        [FieldFixedLength(17)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorLiquido;
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        public int QuantidadeTotalCvs;
        [FieldFixedLength(209)]
        [FieldAlign(AlignMode.Left, ' ')]
        [FieldOptional]
        public string UsoRalnodex;
    }
}
