/*
 * Lays out one FGTS/GFIP payment detail line of an Itaú CNAB240 batch as fixed columns, which
 * FileHelpers reads or writes in field declaration order. Bank code, record type, segment and
 * tribute come preset, while the caller fills batch number, sequence, movement type and the
 * payment data. Only the visible fields count toward the 240 columns.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoItau.CNAB240.Registros.Lote4
{
    /// <summary>
    /// One 240-column record for an FGTS/GFIP payment, its fixed bank code, record type, segment letter and tribute at
    /// columns 1-3, 8, 14 and 18-19.
    /// Sequencia is excluded from the file.
    /// </summary>
    [FixedLengthRecord()]
    public class ItauPag240PixFgtsGfip
    {
        [FieldFixedLength(3)]
        public string CodigoDoBanco = "341";
        /// <summary>
        /// FieldHidden keeps it out of the columns entirely, so it adds nothing to the 240-column
        /// total.
        /// </summary>
        [FieldHidden()]
        public int Sequencia;

        #region Campos do Registro

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;
        [FieldFixedLength(1)]
        public string TipoDeRegistro = "3";

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistro;
        [FieldFixedLength(1)]
        public string Segmento = "N";

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeMovimento;
        [FieldFixedLength(2)]
        public string Tributo = "11";

        /// <summary>
        /// Columns 20-23. Although it is a string, it is right-aligned with zeros, so a
        /// three-character code such as 123 becomes 0123.
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDeReceita;

        /// <summary>
        /// Column 24, a single column with default alignment, so only a one-digit value fits.
        /// </summary>
        [FieldFixedLength(1)]
        public int TipoDaInscricaoDoContribuinte;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaInscricaoDoContribuinte;

        /// <summary>
        /// Columns 39-86, left-aligned and padded with spaces, so a shorter barcode is followed by
        /// blanks instead of preceded by zeros.
        /// </summary>
        [FieldFixedLength(48)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoDeBarras;

        [FieldFixedLength(16)]
        [FieldAlign(AlignMode.Right, '0')]
        public string IdentificadorDoFgts;

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LacreDeConectividade;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DigitoDoLacre;

        [FieldFixedLength(30)]
        public string NomeDoContribuinte;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataDoPagamento;

        /// <summary>
        /// Columns 152-165. The value goes through TwoDecimalsConverter, and the result is
        /// right-aligned and zero-padded to 14 columns.
        /// </summary>
        [FieldFixedLength(14)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoPagamento;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        [FieldFixedLength(20)]
        public string NumeroDocAtribuidoPelaEmpresa;

        [FieldFixedLength(15)]
        public string NumeroaDocAtribuidoPeloBanco;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string OcorrenciasDeRetorno;


        #endregion

        #region Campos Fixos





        #endregion
    }
}
