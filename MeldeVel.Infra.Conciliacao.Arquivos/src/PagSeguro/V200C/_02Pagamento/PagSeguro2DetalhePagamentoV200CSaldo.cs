/*
 * FileHelpers record for a balance detail line of a PagSeguro V2.0C payment file: establishment,
 * transaction date, event type and balance value in 34 fixed-width characters.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.PagSeguro.V200C._02Pagamento
{
    [FixedLengthRecord(FixedMode.AllowVariableLength)]
    public class PagSeguro2DetalhePagamentoV200CSaldo
    {
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;

        [FieldFixedLength(10), FieldAlign(AlignMode.Right, '0')]
        public string Estabelecimento;

        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataTransacao;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string TipoEvento;

        /// <summary>
        /// The 13 zero-padded characters are turned into a decimal by the Convert2Decimal
        /// converter.
        /// </summary>
        [FieldFixedLength(13), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorSaldo;
    }
}
