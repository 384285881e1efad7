/*
 * Maps the 34-character balance line of a PagSeguro V2.01 anticipation file: establishment,
 * movement date in yyyyMMdd, a two-digit event code and a 13-character balance. Saldo stays a
 * zero-padded string, unlike the detail amounts, which Convert2Decimal turns into decimals.
 */
using FileHelpers;
using MeldeVel.Infra.Tipos.Extensoes;
using System;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.PagSeguro.V201._03Antecipacao
{
    [FixedLengthRecord(FixedMode.AllowVariableLength)]
    public class PagSeguro2SaldoAntecipacaoV201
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
