/*
 * Describes one fixed-width sale-receipt line of 193 characters that FileHelpers fills in field
 * declaration order, so the sum of the widths fixes every column and changing one field moves all
 * that follow it. The line carries the whole sale's amounts, one parcel's amounts, the settlement
 * bank data and the authorization code. Like the other record classes, it ends with a
 * six-character sequence counter.
 */
using FileHelpers;
using MeldeVel.Infra.Tipos.Extensoes;
using System;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.SoftwareExpress.ValeCard.V16B
{
    [FixedLengthRecord]
    public class SoftwareExpressValeCardCvComprovanteVendaV16B
    {
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoDeRegistro;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroPv;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroNsu;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataTransacao;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string HoraTransacao;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoLancamento;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataLancamento;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Produto;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string MeioCaptura;

        /// <summary>
        /// VendaBruta, ValorDesconto and VendaLiquida fill columns 55–87 as three 11-character
        /// blocks, each turned into a Decimal by Convert2Decimal.
        /// </summary>
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public Decimal VendaBruta;

        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public Decimal ValorDesconto;

        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public Decimal VendaLiquida;

        /// <summary>
        /// The 19-character card number spans columns 88–106 and is kept as a string, so its
        /// leading zeros are preserved.
        /// </summary>
        [FieldFixedLength(19)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoCartao;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaParcela;

        /// <summary>
        /// NumeroDaParcela and NrParcelas are separate two-digit fields at columns 107–110; the
        /// parcel NSU and the three parcel amounts follow at columns 111–155.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NrParcelas;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroNsuParcela;

        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public Decimal ValorBrutoParcela;

        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public Decimal ValorDescontoParcela;

        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public Decimal ValorLiquidoParcela;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ContaCorrente;

        /// <summary>
        /// CodigoAutorizacao is text, left-aligned and padded with spaces, at columns 176–187, just
        /// before the sequence counter.
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoAutorizacao;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;
    }
}
