/*
 * Maps one 240-character payment detail line, segment J with the 52 record marker, to fields that
 * FileHelpers reads and writes by fixed position in declaration order. The widths add up to
 * exactly 240, so inserting, removing or resizing any field shifts every later column. Numeric and
 * code fields are padded on the left with zeros, while the three names and the trailing
 * occurrences area are padded on the right with spaces.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.BancoVotorantim.Cnab240.Registro
{
    using FileHelpers;

    [FixedLengthRecord]
    public class Votorantim240SegmentoJ52
    {

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoBancoCompensacao;

        /// <summary>
        /// Written as four zero-padded digits, so lot 1 becomes 0001.
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int LoteServiço;
        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string TipoRegistro = "3";


        /// <summary>
        /// Like the numeric fields above it, this one pads on the left side of the value.
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialLote;
        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string Segmento = "J";


        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos;

        /// <summary>
        /// Two characters wide, the same width as the codes in
        /// CodigoDeInstrucaoDeMovimentoFebraban.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoInstrucaoMovimento;
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Registro = "52";

        /// <summary>
        /// Payer, beneficiary and guarantor each take the same trio of fields: a one-character
        /// type, a 15-character zero-padded number and a 40-character space-padded name.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoInscricaoDoPagador;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricaoDoPagador;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomePagador;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoInscricaoBeneficiario;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricaoBeneficiario;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeBeneficiario;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoInscricaoSacadorAvalista;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricaoSacadorAvalista;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeSacadorAvalista;

        [FieldFixedLength(53)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Ocorrencias;
    }
}
