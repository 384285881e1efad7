/*
 * Maps one segment J detail line onto a 240-character fixed-width record for FileHelpers. Each
 * public field is one column, placed in declaration order, and the widths add up to
 * 3+4+1+5+1+1+2+44+30+8+15×3+8+15+15+20+20+2+6+10 = 240. Bank code, record type, segment letter
 * and currency code start with preset values. Batch, sequence, movement, bar code, dates and
 * amounts are set by whoever builds the record. Money columns go through TwoDecimalsConverter. The
 * two DateTime columns name no converter.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Pagamento.Citibank.Cnab240;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.Citibank.Cnab240.Registros.Lote2
{
    [FixedLengthRecord()]
    public class CitiBankPag240SegmentoJ
    {
        #region Força Bruta
        /// <summary>
        /// Preset, so every new instance already carries this code without an assignment.
        /// </summary>
        [FieldFixedLength(3), CampoObrigatorio]
        public string CodigoDoBanco = "745";
        /// <summary>
        /// Right-aligned and zero-padded, so batch 1 is written as 0001.
        /// </summary>
        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public int LoteServico;
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoRegistro = "3";
        /// <summary>
        /// Zero-padded to five digits, so sequence 12 becomes 00012; nothing in this class assigns
        /// or increments it.
        /// </summary>
        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public int SequencialDetalhe;
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string CodigoDetalhe = "J";
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public int TipoMovimento;
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string CodigoMovimento;
        /// <summary>
        /// The bar code is a string right-aligned with zeros, so a shorter value gains leading
        /// zeros up to 44 characters rather than trailing spaces.
        /// </summary>
        [FieldFixedLength(44), FieldAlign(AlignMode.Right, '0')]
        public string CodigoDeBarras;
        [FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
        public string NomeBeneficiario;
        /// <summary>
        /// No converter is named here, so FileHelpers' default date conversion applies, unlike
        /// SegmentoN2 and SegmentoO, which spell out ddMMyyyy.
        /// </summary>
        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public DateTime DataDeVencimento;
        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorBoleto;
        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDescontoMaisAbatimento;
        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorMoraMaisMulta;
        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public DateTime DataPagamento;
        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorPagamento;
        /// <summary>
        /// Declared as a string, so TwoDecimalsConverter is not applied; the text is only
        /// zero-padded on the left to 15 characters.
        /// </summary>
        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeMoeda;
        [FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDocumentoEmpresa;
        [FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDocumentoBanco;
        /// <summary>
        /// Preset to 9, which this two-character, zero-padded column writes as 09.
        /// </summary>
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public int CodigoMoeda = 9;
        /// <summary>
        /// UsoFebraban and CodigoOcorrencia close the line at columns 225 to 240; both are
        /// left-aligned with spaces, so short or empty values come out as blanks.
        /// </summary>
        [FieldFixedLength(6), FieldAlign(AlignMode.Left, ' ')]
        public string UsoFebraban;
        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public string CodigoOcorrencia;
        #endregion
    }
}
