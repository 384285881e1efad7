/*
 * Maps one sale line onto typed fields for FileHelpers, in the same 400-column ExactLength form as
 * the summary record; the 1+15+9+12+8+6+19 columns before it put ValorTransacao at column 71.
 * Unlike the summary record, its two dates are parsed to DateTime, and its amounts use
 * Convert2Decimal.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.GetNet.V101
{
    [FixedLengthRecord(FixedMode.ExactLength)]

    public class GetNet2ComprovanteVendaV101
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

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroNsu;

        /// <summary>
        /// Parsing with ddMMyyyy makes a malformed date fail the whole line, where the summary
        /// record would keep the same text as a string.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataTransacao;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string HoraTransacao;

        [FieldFixedLength(19)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroCartao;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorTransacao;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorSaque;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorTaxaEmbarque;

        /// <summary>
        /// NumeroParcelas is read as int and NumeroDaParcela as text; ValorDaParcela below is its
        /// own parsed column and is not derived here from ValorTransacao divided by NumeroParcelas.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroParcelas;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaParcela;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorDaParcela;

        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDoPagamento;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroAutorizacao;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string FormaDeCaptura;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string StatusTransacao;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroPv;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroTerminal;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, '0')]
        public string Moeda;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string OrigemEmissaoCartao;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SinalTransacao;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Bandeira;

        /// <summary>
        /// Held as a string even though the adjustment record reads its commission column through
        /// Convert2Decimal, so no numeric check happens on read.
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ValorComissaoVenda;

        /// <summary>
        /// IndicadorProximoProduto, ConteudoDinamico, IndicadorProximoProduto2 and
        /// ConteudoDinamico2 are taken as raw text; nothing in this class interprets the 118-column
        /// and 50-column blocks.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IndicadorProximoProduto;

        [FieldFixedLength(118)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ConteudoDinamico;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IndicadorProximoProduto2;

        [FieldFixedLength(50)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ConteudoDinamico2;

        /// <summary>
        /// Not marked optional, unlike the trailing field of the other records, so with ExactLength
        /// these 41 columns, 360 to 400, must be present.
        /// </summary>
        [FieldFixedLength(41)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string UsoGetNet;
    }
}
