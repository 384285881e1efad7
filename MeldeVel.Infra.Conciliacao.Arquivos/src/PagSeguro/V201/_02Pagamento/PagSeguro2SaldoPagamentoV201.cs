/*
 * Describes the balance line (record type "2") of the same payment file: establishment, yyyyMMdd
 * movement date, event type and a 13-character balance kept as text. The reader recognizes these
 * lines but builds no transactions from them.
 */
using FileHelpers;
using System;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.PagSeguro.V201._02Pagamento
{
    [FixedLengthRecord(FixedMode.AllowVariableLength)]
    public class PagSeguro2SaldoPagamentoV201
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Estabelecimento;

        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataMovimentacao;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoEvento;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Saldo;
    }
}
