/*
 * Reads the batch header line, 2+8+2+6 = 18 characters. ExactLength makes FileHelpers reject any
 * header line of another length, unlike the other record types here, which allow variable length.
 */
using System;
using FileHelpers;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Belluno
{
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class BellunoL0HeaderLoteV1
    {
        [FieldFixedLength(02)]
        [FieldAlign(AlignMode.Left, ' ')] //L0 - HEADER DO LOTE
        public string TipoDeRegistro;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataMovimento;

        [FieldFixedLength(02)]
        [FieldAlign(AlignMode.Left, ' ')] //986 - Real
        public string Moeda;

        [FieldFixedLength(06)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroSequencialRegistro;
    }
}
