/*
 * Maps one 600-character adjustment line onto public fields for the FileHelpers engine. The engine
 * reads the fields in declaration order and gives each the width in its FieldFixedLength, so a
 * field starts at the sum of the widths above it. The FieldAlign attributes set how values are
 * padded when the engine writes a record. Most identifiers and dates stay as padded text. Only
 * DataAjuste, the two type codes and the decimal fields are converted on read.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Safrapay.V0020
{
    /// <summary>
    /// AllowVariableLength lets the engine take lines that are not exactly 600 characters long
    /// instead of rejecting them for their length.
    /// </summary>
    [FixedLengthRecord(FixedMode.AllowVariableLength)]
    public class SafrapayAjAjusteV0020
    {
        /// <summary>
        /// Nothing in the class checks these two characters, so a line of another record type would
        /// still be split at these widths.
        /// </summary>
        [FieldFixedLength(2), FieldAlign(AlignMode.Left, ' ')]
        public string TipoDeRegistro;

        [FieldFixedLength(15), FieldAlign(AlignMode.Left, ' ')]
        public string CnpjCliente;

        [FieldFixedLength(12), FieldAlign(AlignMode.Right, '0')]
        public string NumeroNsu;

        /// <summary>
        /// Kept as text, unlike DataAjuste below, so whatever these eight characters hold does not
        /// stop the line from converting.
        /// </summary>
        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string DataTransacao;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaParcela;

        [FieldFixedLength(12), FieldAlign(AlignMode.Right, '0')]
        public string NumeroNsuAjuste;

        /// <summary>
        /// Starts at offset 51 (2+15+12+8+2+12) and must parse exactly as yyyyMMdd. A value such as
        /// eight zeros makes the whole line fail to convert.
        /// </summary>
        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataAjuste;

        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string HoraAjuste;

        /// <summary>
        /// Parsed as an int from one character, so a letter here makes the line fail to convert.
        /// TipoAjuste below follows the same rule.
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public int TipoLancamento;

        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string DataLancamento;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string MeioCaptura;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public int TipoAjuste;

        [FieldFixedLength(4), FieldAlign(AlignMode.Left, ' ')]
        public string MotivoAjuste;

        /// <summary>
        /// Spans offsets 80 to 229, the widest field before the trailing fill.
        /// </summary>
        [FieldFixedLength(150), FieldAlign(AlignMode.Left, ' ')]
        public string DescricaoAjuste;

        [FieldFixedLength(11), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorBruto;

        [FieldFixedLength(11), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorDesconto;

        [FieldFixedLength(11), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorLiquido;

        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        [FieldFixedLength(11), FieldAlign(AlignMode.Right, '0')]
        public string Conta;

        [FieldFixedLength(19), FieldAlign(AlignMode.Right, '0')]
        public string NumeroCartao;

        [FieldFixedLength(4), FieldAlign(AlignMode.Right, ' ')]
        public string Bandeira;

        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string Produto;

        [FieldFixedLength(9), FieldAlign(AlignMode.Right, '0')]
        public string NumeroLoteAntecipacao;

        [FieldFixedLength(18), FieldAlign(AlignMode.Right, '0')]
        public string IdTransacaoOriginal;

        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string NumeroSequencialRegistro;

        /// <summary>
        /// Wider than ValorDesconto (15 characters against 11) and read through Convert4Decimal
        /// rather than Convert2Decimal, so the two discount fields are converted differently and
        /// are not interchangeable.
        /// </summary>
        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(Convert4Decimal))]
        public decimal ValorDesconto4;

        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(Convert4Decimal))]
        public decimal ValorLiquidoVenda4;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string NumeroDeParcelas;

        [FieldFixedLength(4), FieldAlign(AlignMode.Left, ' ')]
        public string ModalidadeVenda;

        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string DataProcessamento;

        [FieldFixedLength(9), FieldAlign(AlignMode.Right, '0')]
        public string NumeroEcVenda;

        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string NumeroTerminal;

        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string DataOriginalPrevisao;

        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(Convert2Decimal))]
        public decimal TaxaAntecipacao;

        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string NumeroDiasAntecipados;

        [FieldFixedLength(9), FieldAlign(AlignMode.Right, '0')]
        public string NumeroEcPagamento;

        [FieldFixedLength(50), FieldAlign(AlignMode.Right, '0')]
        public string NumeroRo;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeConta;

        [FieldFixedLength(20), FieldAlign(AlignMode.Right, '0')]
        public string ContaPagamento;

        /// <summary>
        /// Brings the line to 600 characters: the fields above total 502, and 502 + 98 = 600.
        /// </summary>
        [FieldFixedLength(98), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

    }
}
