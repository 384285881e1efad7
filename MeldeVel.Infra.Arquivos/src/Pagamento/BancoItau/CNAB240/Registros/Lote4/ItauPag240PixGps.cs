/*
 * Lays out one GPS payment detail line of an Itaú CNAB240 batch, and FileHelpers reads or writes
 * the visible fields in declaration order to fill exactly 240 columns. Tributo defaults to "01",
 * the value that sets this layout apart from the other N segments. After the shared header come
 * the payment code, competence period, contributor identifier, four amounts and the collection
 * date, then the shared trailing fields.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoItau.CNAB240.Registros.Lote4
{
    /// <summary>
    /// One 240-column record for a GPS payment, its fixed bank code, record type, segment letter and tribute at
    /// columns 1-3, 8, 14 and 18-19. Sequencia is
    /// kept in memory only.
    /// </summary>
    [FixedLengthRecord()]
    public class ItauPag240PixGps
    {
        [FieldFixedLength(3)]
        [CampoObrigatorio()]
        public string CodigoDoBanco = "341";
        /// <summary>
        /// Takes no columns, so the sum of widths counts only CodigoDoBanco and the fields below.
        /// </summary>
        [FieldHidden()]
        public int Sequencia;

        #region Campos do Registro

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;
        [FieldFixedLength(1)]
        [CampoObrigatorio()]
        public string TipoDeRegistro = "3";

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistro;
        [FieldFixedLength(1)]
        [CampoObrigatorio()]
        public string Segmento = "N";

        [FieldFixedLength(3)]
        [CampoObrigatorio()]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeMovimento;
        [FieldFixedLength(2)]
        [CampoObrigatorio()]
        public string Tributo = "01";

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDePagamento;

        /// <summary>
        /// Columns 24-29, six characters zero-padded on the left, so a five-character value gains
        /// one leading zero.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Competencia;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string IdentificadorDoContribuinte;

        /// <summary>
        /// Columns 44-99 hold the four 14-column amounts in turn, each passed through
        /// TwoDecimalsConverter and then zero-padded.
        /// </summary>
        [FieldFixedLength(14)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoTributo;

        [FieldFixedLength(14)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorOutraEntidade;

        [FieldFixedLength(14)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorAtualizacaoMonetaria;

        [FieldFixedLength(14)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorArrecadado;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataDaArrecadacao;

        /// <summary>
        /// Columns 108-115 of blanks, left-aligned so any text written here is padded on the right
        /// with spaces.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        /// <summary>
        /// Columns 116-165, fifty columns with default alignment. The contributor name then starts
        /// at 166, as in the Darj and GARE layouts.
        /// </summary>
        [FieldFixedLength(50)]
        public string UsoEmpresa;

        [FieldFixedLength(30)]
        public string Contribuinte;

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
