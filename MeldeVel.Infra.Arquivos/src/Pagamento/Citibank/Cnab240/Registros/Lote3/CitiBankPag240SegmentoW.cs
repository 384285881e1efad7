/*
 * Carries segment W complementary information as one 240-character FileHelpers fixed-length line.
 * The 14 control columns come first, followed by two 80-character free-text blocks. Tax, taxpayer,
 * FGTS identifier and Conectividade Social seal columns come next, then filler and occurrence
 * codes. Everything after the control columns is a string, and none of it uses a converter. Bank
 * code, record type and segment letter are preset; the other columns are filled by the builder.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Pagamento.Citibank.Cnab240;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.Citibank.Cnab240.Registros.Lote3
{
    [FixedLengthRecord()]
    public class CitiBankPag240SegmentoW
    {
        #region Layout Manhoso

        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoBanco = "745";
        /// <summary>
        /// Batch number zero-padded to four digits, for example 3 becomes 0003.
        /// </summary>
        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public int LoteDeServico;
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "3";
        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public int SequencialDetalhe;
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, '0')]
        public string CodigoDeSegmento = "W";
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '1')]
        public string ComplementoDoRegistro;
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string IdentificaUsoDasInformacoes;
        /// <summary>
        /// Each information block occupies exactly 80 columns, 17 to 96 and 97 to 176; shorter text
        /// gets trailing spaces.
        /// </summary>
        [FieldFixedLength(80), FieldAlign(AlignMode.Left, ' ')]
        public string InformacaoComplementar1;
        [FieldFixedLength(80), FieldAlign(AlignMode.Left, ' ')]
        public string InformacaoComplementar2;
        /// <summary>
        /// From here on, every column is left-aligned with spaces, so values such as the taxpayer
        /// identification get trailing blanks, not leading zeros as in SegmentoN2.
        /// </summary>
        [FieldFixedLength(2), FieldAlign(AlignMode.Left, ' ')]
        public string IdentificacaoDoTributo;
        [FieldFixedLength(6), FieldAlign(AlignMode.Left, ' ')]
        public string CodigoDaReceita;
        [FieldFixedLength(2), FieldAlign(AlignMode.Left, ' ')]
        public string TipoDeIdentificacaoDoContribuinte;
        [FieldFixedLength(14), FieldAlign(AlignMode.Left, ' ')]
        public string IdentificacaoDoContribuinte;
        /// <summary>
        /// Sixteen characters starting at column 201, held as text.
        /// </summary>
        [FieldFixedLength(16), FieldAlign(AlignMode.Left, ' ')]
        public string CampoIdentificadorFgts;
        [FieldFixedLength(9), FieldAlign(AlignMode.Left, ' ')]
        public string LacreDoConectividadeSocial;
        [FieldFixedLength(2), FieldAlign(AlignMode.Left, ' ')]
        public string DigitoDoLacreDoConectividadeSocial;
        /// <summary>
        /// Two filler columns, one and two characters wide, cover columns 228 to 230 ahead of the
        /// occurrence codes.
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string UsoFebraban;
        [FieldFixedLength(2), FieldAlign(AlignMode.Left, ' ')]
        public string UsoFebraban2;
        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public string Ocorrencias;
        #endregion
    }
}
