/*
 * Maps one 600-character receivable detail line onto public fields for FileHelpers, which cuts the
 * line in declaration order by each FieldFixedLength width. Only the two dates, NumeroDeParcela
 * and ValorLiquidoNegociado are converted on read. Every other field stays as padded text.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Safrapay.V0020
{
    [FixedLengthRecord(FixedMode.AllowVariableLength)]
    public class SafrapayDRDetalheDeRecebivelV0020
    {
        [FieldFixedLength(2), FieldAlign(AlignMode.Left, ' ')]
        public string TipoDeRegistro;

        [FieldFixedLength(15), FieldAlign(AlignMode.Left, ' ')]
        public string CnpjCliente;

        [FieldFixedLength(12), FieldAlign(AlignMode.Right, '0')]
        public string NumeroNsu;

        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataTransacao;

        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string HoraTransacao;

        /// <summary>
        /// Two characters parsed as an int, so "03" becomes 3. A letter here makes the line fail to
        /// convert.
        /// </summary>
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public int NumeroDeParcela;

        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataLancamento;

        [FieldFixedLength(2), FieldAlign(AlignMode.Left, ' ')]
        public string TipoDeNegociacao;

        [FieldFixedLength(11), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorLiquidoNegociado;

        [FieldFixedLength(50), FieldAlign(AlignMode.Right, '0')]
        public string IdentificacaoTomador;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeConta;

        /// <summary>
        /// Four characters wide here against three in the sale and adjustment records, so a text
        /// comparison between them has to account for the extra padding.
        /// </summary>
        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        [FieldFixedLength(20), FieldAlign(AlignMode.Right, '0')]
        public string Conta;

        [FieldFixedLength(9), FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoEc;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoOperacao;

        [FieldFixedLength(50), FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoRo;

        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string Nseq;

        [FieldFixedLength(19), FieldAlign(AlignMode.Left, ' ')]
        public string CodigoDaOperacao;

        [FieldFixedLength(9), FieldAlign(AlignMode.Left, ' ')]
        public string SequenciaDaOperacao;

        /// <summary>
        /// Brings the line to 600 characters: the fields above total 244, and 244 + 356 = 600.
        /// </summary>
        [FieldFixedLength(356), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

    }
}
