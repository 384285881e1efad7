/*
 * Maps one fixed-width line through FileHelpers, reading the fields in declaration order at their
 * stated widths. The layout matches the no-interest sale record column for column, except that the
 * 15-character slot after ValorDaVenda holds ValorDaTaxaEmbarque. The line ends at Bandeira: 261
 * mandatory characters plus one optional, with no fields after it.
 */
using FileHelpers;
using MeldeVel.Infra.Tipos.Extensoes;
using System;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.RedeCard.EEVC
{
    [FixedLengthRecord]
    public class Eevc018ComprovanteDeVendaParceladoIata
    {
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoPv;

        /// <summary>
        /// Nine digits fit in int, since 999999999 is below int.MaxValue.
        /// </summary>
        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroDoRvRo;

        /// <summary>
        /// Characters 22 to 29, parsed with ddMMyyyy; zero-filled or malformed text fails
        /// conversion for the line.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDoCv;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorDaVenda;

        /// <summary>
        /// Converted through Convert2Decimal like the other amount fields, so its scale follows
        /// that converter.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorDaTaxaEmbarque;

        [FieldFixedLength(16)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDoCartao;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string StatusCvMotivoRejeicao;

        /// <summary>
        /// Two digits limit the parsed count to 0 to 99.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NrParcelas;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoCvNsu;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDeReferencia;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorDoDesconto;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NrAutorizacao;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string HoraDaTransacao;

        /// <summary>
        /// The four 16-character slots stay as left-aligned text, with trailing spaces included,
        /// since no trimming is configured.
        /// </summary>
        [FieldFixedLength(16)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDoBilhete1;

        [FieldFixedLength(16)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDoBilhete2;

        [FieldFixedLength(16)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDoBilhete3;

        [FieldFixedLength(16)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDoBilhete4;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeCaptura;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorLiquido;

        /// <summary>
        /// The net values for the first installment and for the remaining installments each take
        /// their own 15-character slot; nothing here checks them against ValorLiquido or
        /// NrParcelas.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorLiquidoParcela1;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorLiquidoDemaisParcelas;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDoTerminal;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SiglaPais;

        /// <summary>
        /// Optional, so a line of exactly 261 characters parses with this field unset; it must stay
        /// last under the FileHelpers rule for optional fields.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, '0')]
        [FieldOptional]
        public string Bandeira;
    }
}
