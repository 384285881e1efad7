/*
 * Binds one 033 line of the EEVC file to fields by fixed position, in declaration order. The
 * record is 113 characters long, and the final 30 are optional.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.RedeCard.EEVC
{
    [FixedLengthRecord]
    public class Eevc033RequestEc
    {
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoPv;

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroDoRv;

        /// <summary>
        /// Unlike the card number in the 024 and 034 to 036 records, this one is right-aligned with
        /// zero padding when written.
        /// </summary>
        [FieldFixedLength(16)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoCartao;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDaTransacaoCv;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoCvNsu;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDaAutorizacao;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Tid;

        /// <summary>
        /// Marked optional, so a line that stops after Tid, at 83 characters, still reads.
        /// </summary>
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        [FieldOptional]
        public string NumeroDoPedido;
    }
}
