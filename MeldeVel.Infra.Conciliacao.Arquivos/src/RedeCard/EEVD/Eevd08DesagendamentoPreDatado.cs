/*
 * Binds one comma-separated line for a cancelled pre-dated sale through FileHelpers in declaration
 * order, with two ddMMyyyy dates and three money columns parsed by Convert2Decimal.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.RedeCard.EEVD
{
    [DelimitedRecord(",")]
    public class Eevd08DesagendamentoPreDatado
    {
        public string TipoDeRegistro;
        public string NumeroDaFilial;
        public int NumeroRv;
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")] public DateTime DataDoCv;
        public string NumeroCv;
        [FieldConverter(typeof(Convert2Decimal))] public decimal ValorBrutoCv;
        [FieldConverter(typeof(Convert2Decimal))] public decimal ValorCancelado;
        public string MotivoCancelamento;
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")] public DateTime DataDoCredito;
        /// <summary>
        /// Parsed like the other amounts; this record does not itself subtract ValorCancelado from
        /// ValorBrutoCv.
        /// </summary>
        [FieldConverter(typeof(Convert2Decimal))] public decimal NovoValorDoCredito;
        public string TipoDeTransacao;
    }
}
