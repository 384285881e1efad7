/*
 * Describes segment O as a 240-character fixed-width line that FileHelpers reads and writes in
 * field declaration order. It starts with 17 control columns, then a 44-character bar code and the
 * payee name. Due and payment dates follow in ddMMyyyy, then the amount through
 * TwoDecimalsConverter and both document numbers. The line ends with 68 blank filler columns and
 * the occurrence codes. Bank code, record type and segment letter start preset.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Pagamento.Citibank.Cnab240;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.Citibank.Cnab240.Registros.Lote3
{
    [FixedLengthRecord()]
    public class CitiBankPag240SegmentoO
    {
        #region Força Bruta
        /// <summary>
        /// Right-aligned with zeros, but the three-character preset already fills the width.
        /// </summary>
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoBanco = "745";
        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public int LoteServico;
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoRegistro = "3";
        /// <summary>
        /// Zero-padded to five digits, so sequence 7 is written as 00007.
        /// </summary>
        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public int SequencialDetalhe;
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string CodigoDetalhe = "O";
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public int TipoMovimento;
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string CodigoMovimento;
        /// <summary>
        /// Unlike SegmentoJ, this bar code is left-aligned with spaces, so a short value gets
        /// trailing blanks instead of leading zeros.
        /// </summary>
        [FieldFixedLength(44), FieldAlign(AlignMode.Left, ' ')]
        public string CodigoDeBarrasPagamento;
        [FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
        public string NomeConcessionariaPagamento;
        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDeVencimento;
        /// <summary>
        /// Columns 100 to 107, directly after the due date and in the same ddMMyyyy form.
        /// </summary>
        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataPagamento;
        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorPagamento;
        [FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')]
        public string SeuNumero;
        [FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')]
        public string NossoNumero;
        /// <summary>
        /// Filler of 68 columns (163 to 230) keeps the line at 240 characters; left unset, it is
        /// written as spaces.
        /// </summary>
        [FieldFixedLength(68), FieldAlign(AlignMode.Left, ' ')]
        public string UsoFebraban;
        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public string CodigoOcorrencia;
        #endregion
    }
}
