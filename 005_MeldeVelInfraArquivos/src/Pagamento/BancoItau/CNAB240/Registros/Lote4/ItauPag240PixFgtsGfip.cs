using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoItau.CNAB240.Registros.Lote4
{
    /// <summary>
    /// One 240-column record for an FGTS/GFIP payment: 233 data columns plus 7 fixed columns.
    /// Sequencia is excluded from the file.
    /// </summary>
    [FixedLengthRecord()]
    public class ItauPag240PixFgtsGfip
    {
        /// <summary>
        /// FieldHidden keeps this value in memory only. It is never written or read, so it takes no
        /// columns.
        /// </summary>
        [FieldHidden()]
        public int Sequencia;

        #region Campos do Registro

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistro;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeMovimento;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDeReceita;

        [FieldFixedLength(1)]
        public int TipoDaInscricaoDoContribuinte;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaInscricaoDoContribuinte;

        /// <summary>
        /// The 48-column barcode is left-aligned and space-padded. Digits are kept as text so
        /// leading zeros survive.
        /// </summary>
        [FieldFixedLength(48)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoDeBarras;

        [FieldFixedLength(16)]
        [FieldAlign(AlignMode.Right, '0')]
        public string IdentificadorDoFgts;

        /// <summary>
        /// The seal and its two-digit check digit are separate zero-padded text fields, 9 + 2
        /// columns.
        /// </summary>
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

        [FieldFixedLength(14)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoPagamento;

        /// <summary>
        /// These 30 filler columns keep the company and bank document numbers at the same offsets
        /// as the other N segments.
        /// </summary>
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

        [FieldFixedLength(3)]
        public string CodigoDoBanco = "341";

        [FieldFixedLength(1)]
        public string TipoDeRegistro = "3";

        [FieldFixedLength(1)]
        public string Segmento = "N";

        /// <summary>
        /// "11" is the only value that tells this FGTS layout apart from the other N-segment
        /// records.
        /// </summary>
        [FieldFixedLength(2)]
        public string Tributo = "11";

        #endregion
    }
}
