/*
 * Maps a 25-character fixed-width line through FileHelpers, in the same layout as Eevc017Avs: text
 * columns, then a five-digit int count, then a ddMMyyyy date that fails the line if it does not
 * match.
 */
using FileHelpers;
using System;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.RedeCard.EEVC
{
    [FixedLengthRecord]
    public class Eevc019Serasa
    {
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoPv;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int QuantidadeDeConsulta;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDaConsulta;
    }
}
