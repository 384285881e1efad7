/*
 * Maps one 600-character cancellation line onto public fields for FileHelpers, which cuts the line
 * in declaration order by each FieldFixedLength width. Unlike the adjustment record,
 * DataTransacao, DataCancelamento and DataProcessamento are DateTime fields parsed as yyyyMMdd.
 * Each of them must hold a real date for the line to convert. DataPrevisaoPagamento stays as text.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Safrapay.V0020
{
    [FixedLengthRecord(FixedMode.AllowVariableLength)]
    public class SafrapayCcCancelamentoV0020
    {

        [FieldFixedLength(2), FieldAlign(AlignMode.Left, ' ')]
        public string TipoDeRegistro;

        [FieldFixedLength(15), FieldAlign(AlignMode.Left, ' ')]
        public string CnpjCliente;

        [FieldFixedLength(12), FieldAlign(AlignMode.Right, '0')]
        public string NumeroNsu;

        /// <summary>
        /// Covers offsets 29 to 36, the same position as DataTransacao in the other three records,
        /// because the first three fields share the widths 2, 15 and 12.
        /// </summary>
        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataTransacao;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaParcela;

        [FieldFixedLength(12), FieldAlign(AlignMode.Right, '0')]
        public string NumeroNsuCancelamento;

        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataCancelamento;

        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string HoraCancelamento;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string MeioCaptura;

        /// <summary>
        /// 18 characters wide, the same width as IdTransacao in the sale record, so both values
        /// keep equal zero padding as text.
        /// </summary>
        [FieldFixedLength(18), FieldAlign(AlignMode.Right, '0')]
        public string IdTransacaoOriginal;

        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string NumeroSequencialRegistro;

        [FieldFixedLength(11), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorDesagendamento;

        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string DataPrevisaoPagamento;

        [FieldFixedLength(11), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorBrutoVenda;

        [FieldFixedLength(11), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorBrutoParcela;

        /// <summary>
        /// These two 15-character amounts go through Convert4Decimal, while the 11-character
        /// amounts above use Convert2Decimal.
        /// </summary>
        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(Convert4Decimal))]
        public decimal ValorDesconto;

        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(Convert4Decimal))]
        public decimal VendaLiquida;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string NumeroParcelas;

        [FieldFixedLength(4), FieldAlign(AlignMode.Left, ' ')]
        public string Bandeira;

        [FieldFixedLength(4), FieldAlign(AlignMode.Left, ' ')]
        public string ModalidadeVenda;

        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataProcessamento;

        [FieldFixedLength(9), FieldAlign(AlignMode.Right, '0')]
        public string NumeroEcVenda;

        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string NumeroTerminal;

        [FieldFixedLength(9), FieldAlign(AlignMode.Right, '0')]
        public string NumeroEcPagamento;

        [FieldFixedLength(50), FieldAlign(AlignMode.Right, '0')]
        public string NumeroRo;

        /// <summary>
        /// Brings the line to 600 characters: the fields above take 257, and 257 + 343 = 600.
        /// </summary>
        [FieldFixedLength(343), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

    }
}
