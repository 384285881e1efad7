/*
 * Maps a 240-column detail record with TipoRegistro 3 and segment letter J, which carries a
 * barcode, two dates and several payment amounts. The bank code field has no FieldAlign, so it
 * relies on the library's default alignment and on its three-character default value to fill
 * columns 1-3. Fields are handled in declaration order and their widths add up to 240.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoInter.CNAB240.Registros.Lote2
{
    [FixedLengthRecord]
    public class InterPag240PixSegmentoJ
    {
        [FieldFixedLength(3)]
        public string CodigoDoBanco = "077";

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int LoteServico;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoRegistro = "3";

        /// <summary>
        /// A five-digit, zero-padded sequence within the batch, so 3 becomes 00003.
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int SequencialDetalhe;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoDetalhe = "J";

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoMovimento;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoMovimento;

        /// <summary>
        /// The 44-column barcode is right-aligned with zeros, so a shorter value gets leading zeros
        /// rather than trailing spaces.
        /// </summary>
        [FieldFixedLength(44)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDeBarras;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeBeneficiario;

        /// <summary>
        /// No FieldConverter is given here or on DataPagamento, so both DateTimes use the library's
        /// default date conversion, unlike DataDeGeracao in the file header, which names ddMMyyyy
        /// explicitly.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public DateTime DataDeVencimento;

        /// <summary>
        /// This amount and the others marked the same way take their text from TwoDecimalsConverter
        /// and are then zero-padded to 15 columns.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorTitulo;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDescontoMaisAbatimento;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorMoraMaisMulta;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public DateTime DataPagamento;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorPagamento;

        /// <summary>
        /// Kept as a string, so unlike the amounts above it gets no decimal conversion, only zero
        /// padding.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeMoeda;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SeuNumero;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDocumentoBanco;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Branco;

        /// <summary>
        /// The last 10 columns, 231-240.
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoOcorrencia;
    }
}
