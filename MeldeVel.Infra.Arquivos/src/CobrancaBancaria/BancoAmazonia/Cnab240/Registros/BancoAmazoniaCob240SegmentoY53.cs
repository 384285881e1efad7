/*
 * Maps a 240-column segment Y line with a payment type, a payment count and maximum and minimum
 * limits, each limit preceded by a one-column type. These come after the 19-column prefix shared
 * by the Y segments. FileHelpers reads and writes the fields in declaration order.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoAmazonia.Cnab240.Registros
{
    [FixedLengthRecord()]
    public class BancoAmazoniaCob240SegmentoY53
    {
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "3";

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistroLote;

        [FieldFixedLength(1)]
        public string Segmento = "Y";

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoMovimentoRemessa;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoRegistroOpcional;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoDePagamento;

        /// <summary>
        /// These two columns (22 and 23) are a Decimal with no FieldConverter, so FileHelpers uses
        /// its default decimal conversion instead of the TwoDecimalsConverter used for the limit
        /// values.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public Decimal QuantidadePagamento;

        /// <summary>
        /// This type says whether the next 15 columns hold an amount or a percentage.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeValor;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public Decimal ValorMaximo;

        /// <summary>
        /// Same layout as the TipoDeValor and ValorMaximo pair: one type column (40), then a
        /// 15-column value (41 to 55).
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeValorMinimo;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public Decimal ValorMinimo;

        /// <summary>
        /// 185 blanks fill columns 56 to 240.
        /// </summary>
        [FieldFixedLength(185)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;
    }
}
