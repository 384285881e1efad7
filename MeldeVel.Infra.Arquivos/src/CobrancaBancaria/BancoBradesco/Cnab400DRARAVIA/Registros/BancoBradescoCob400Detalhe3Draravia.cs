/*
 * Describes a 400-character type-3 line that carries up to three credit-split beneficiaries. A
 * 43-character prefix comes first: record type, company and title identifiers, split code, value
 * type and blanks. Each beneficiary then occupies a 117-character group: agency, digit, 12-digit
 * account, digit, 15-character value, 40-character name, 31 blanks, bank code, installment
 * identifier and credit-day count. The groups sit at positions 44–160, 161–277 and 278–394, and
 * the six-digit sequence closes the line. A group left unset is still written: its strings become
 * padding, its ints become zeros and its bank code stays at the "237" default.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400DRARAVIA.Registros
{
    /// <summary>
    /// Esse registro é obrigatório somente para identificação dos rateios de credito (Registro 1, posição 109 igual a r). Quando o boleto foi gerado no site da rateio de crédito (ID SITE =  frbx) pode ser desconsiderado, permitindo que o retono seja utilizado como informação de retorno dos eventos que ocorreram (liquidação, vencimento) no boleto
    /// </summary>
    [FixedLengthRecord()]
    public class BancoBradescoCob400Detalhe3Draravia
    {

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "3";

        [FieldFixedLength(16)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdentificacaoEmpresaNoBanco;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdentificacaoTitulo;

        /// <summary>
        /// Int fields are written right-aligned with zero fill, so an unset value becomes "0" here
        /// and "00000" in CodigoAgencia.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoRateio;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoValorInformado;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        /// <summary>
        /// Agency codes mix types across the groups: this field and the third group's use int,
        /// while the second group's uses string. Both write the same five zero-filled digits for
        /// the same number.
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoAgencia;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DigitoAgencia;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContaCorrente;

        /// <summary>
        /// Right alignment with '0' writes an empty digit as "0". DigitoContaCorrenteBeneficiario3
        /// uses blank fill instead, so an empty digit there is written as a space.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DigitoConta;

        /// <summary>
        /// This is fifteen characters, wider than the 13 used for amounts in the type-1 record.
        /// TwoDecimalsConverter produces the text, which is then zero-filled on the left.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorRateio;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeBeneficiario;

        [FieldFixedLength(31)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        /// <summary>
        /// Each group repeats a bank code that defaults to "237", so a caller sets it only for a
        /// group whose bank differs.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoBancoBeneficiario = "237";

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdentificacaoParcela;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeDiasCreditoBeneficiario;

        /// <summary>
        /// The second beneficiary group starts here, at positions 161–277, and its widths match the
        /// first group field for field.
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoAgenciaBeneficiario2;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DigitoAgenciaBeneficiario2;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroContaCorrenteBeneficiario2;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DigitoContaCorrenteBeneficiario2;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorRateio2;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeBeneficiario2;

        [FieldFixedLength(31)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoBancoBeneficiario2 = "237";

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdentificacaoParcela2;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeDiasCreditoBeneficiario2;

        /// <summary>
        /// The third group starts here, at positions 278–394.
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoAgenciaBeneficiario3;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DigitoAgenciaBeneficiario3;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroContaCorrenteBeneficiario3;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DigitoContaCorrenteBeneficiario3;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorRateio3;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeBeneficiario3;

        [FieldFixedLength(31)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoBancoBeneficiario3 = "237";

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdentificacaoParcela3;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeDiasCreditoBeneficiario3;

        /// <summary>
        /// The int sequence number fills positions 395–400, so 7 is written as "000007".
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialRegistro;
    }
}
