/*
 * Describes, for FileHelpers, one fixed-width lot header line in the CNAB 240 layout. Fields are
 * mapped in declaration order, and each takes exactly the width given in its FieldFixedLength. The
 * field initializers preset the constant parts, so a new instance already carries bank code 422,
 * record type 1, operation C and layout 020. The caller fills in the lot number, company, account
 * and address fields, then passes the object to a FileHelpers engine.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.Safra.Cnab240.Lote2
{
    /// <summary>
    /// The widths add up to exactly 240 columns. Adding, removing or reordering a field shifts
    /// every column after it.
    /// </summary>
    [FixedLengthRecord()]
    public class Safra240HeaderDoLoteV020
    {
        [FieldFixedLength(3)]
        [CampoObrigatorio]
        public string CodigoDoBanco = "422";

        /// <summary>
        /// Right-aligned and zero-filled, so lot 1 is written as 0001. A lot number needs at most
        /// four digits to fit.
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string TipoDeRegistro = "1";

        [FieldFixedLength(1)]
        public string TipoDeOperacao = "C";

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeServico;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int FormaDePagamento;

        /// <summary>
        /// The default "020" already fills all three columns. Zero padding only matters if a
        /// shorter value is assigned, so "20" would become "020".
        /// </summary>
        [FieldFixedLength(3)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public string LayoutDoLote = "020";

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public int TipoDaInscricaoDaEmpresa;

        /// <summary>
        /// Kept as text but zero-filled on the left, so a 3-digit value such as 123 becomes eleven
        /// zeros followed by 123.
        /// </summary>
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaInscricaoDaEmpresa;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoDoConvenio;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        /// <summary>
        /// Only one column wide, so the right alignment just turns an empty digit into a single
        /// blank.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string DigitoDaAgencia;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Conta;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DigitoDaConta;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DigitoAgenciaEConta;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaEmpresa;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Informacao1;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string EnderecoDaEmpresa;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Numero;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Complemento;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Cidade;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Cep;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Estado;

        /// <summary>
        /// Eight blank columns, 223 to 230, come right after Estado. The V012 header splits this
        /// span into a two-column IndicacaoDeFormaDePagamento followed by six blanks.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        /// <summary>
        /// Occupies the last ten columns, 231 to 240.
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string OcorrenciasDeRetorno;
    }
}
