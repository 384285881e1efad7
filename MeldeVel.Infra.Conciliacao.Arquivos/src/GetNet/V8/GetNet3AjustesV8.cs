/*
 * Declares the fixed-width layout of another GetNet V8.0 statement record, read by FileHelpers in
 * declaration order, each field from the next block of characters, 400 in all. Unlike the record
 * with exact length, lines may vary in length and the trailing filler is optional, so a line that
 * stops after Moeda at position 154 still reads. Only DataRv and DataPagamento are parsed as dates
 * and only ValorAjuste as an amount; the other date-like fields stay text.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.GetNet.V8
{
    /// <summary>
    /// Variable length: a line need not be exactly 400 characters to be accepted.
    /// </summary>
    [FixedLengthRecord(FixedMode.AllowVariableLength)]
    public class GetNet3AjustesV8
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDaFilial;

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroRv;

        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataRv;

        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataPagamento;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDocAjuste;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SinalAjuste;

        /// <summary>
        /// Positions 64 to 75, right after the one-character SinalAjuste at 63, so the amount and
        /// its sign come from separate fields.
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorAjuste;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string MotivoAjuste;

        /// <summary>
        /// Date text kept as a string, so a blank or zero-filled value reads without a date error,
        /// unlike DataRv.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataDaCarta;

        [FieldFixedLength(19)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoCartao;

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroRvOriginal;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroNsu;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataTrnasacaoOriginal;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string StatusPagamento;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroTerminal;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataPagamentoOriginal;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, '0')]
        public string Moeda;

        /// <summary>
        /// With FieldOptional, a line ending before position 155 leaves this empty instead of
        /// failing the read.
        /// </summary>
        [FieldFixedLength(246)]
        [FieldAlign(AlignMode.Left, ' ')]
		[FieldOptional]
        public string UsoGetNet;
    }
}
