/*
 * Describes one 400-character fixed-width record of type "3" for FileHelpers, where the order and
 * width of the fields set each column. After a 43-character prefix holding the company and title
 * identifiers and two one-digit codes, the same 117-character beneficiary block appears three
 * times, at 44-160, 161-277 and 278-394. Each block holds bank, agency, account, split value,
 * name, parcel and credit-days fields. The record closes with a six-digit sequence at 395-400, and
 * each block's bank code defaults to "712", so even an unfilled block writes that code.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoMiradex.Cnab400.Registros
{
    [FixedLengthRecord()]
    public class BancoMiradexCob400Detalhe3
    {

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "3";
        
        [FieldFixedLength(16)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdentificacaoEmpresaNoBanco;        

        /// <summary>
        /// Right alignment with '0' pads on the left when written: "123" becomes "000000000123" at
        /// positions 18-29.
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string IdentificacaoTitulo;

        /// <summary>
        /// CodigoRateio (30) and TipoValorInformado (31) are one character each, so only 0 to 9
        /// fit.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoRateio;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoValorInformado;

        /// <summary>
        /// Brancos covers 32-43; left unset, the field is written as padding, twelve spaces.
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        /// <summary>
        /// The first beneficiary block begins here; "712" matches the bank code the header record
        /// writes.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoBancoBeneficiario = "712";

        /// <summary>
        /// An int field pads its digits: 0 writes "00000" and 42 writes "00042" at 47-51.
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoAgencia;

        /// <summary>
        /// The agency digit pads with a space but DigitoConta pads with '0', so when empty one
        /// writes " " and the other "0".
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DigitoAgencia;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContaCorrente;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DigitoConta;

        /// <summary>
        /// ValorRateio fills 66-80: TwoDecimalsConverter produces the text, which is then
        /// zero-padded on the left to 15 characters.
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

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdentificacaoParcela;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeDiasCreditoBeneficiario;

        /// <summary>
        /// The second block, 161-277, repeats the first field for field; here the agency is a
        /// string, so it pads whatever text it is given.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoBancoBeneficiario2 = "712";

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

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdentificacaoParcela2;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeDiasCreditoBeneficiario2;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoBancoBeneficiario3 = "712";

        /// <summary>
        /// In the third block, 278-394, the agency is an int again, and the account digit pads with
        /// a space, not '0'.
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

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdentificacaoParcela3;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeDiasCreditoBeneficiario3;

        /// <summary>
        /// This sequence is an int, unlike the string sequence fields of the other layouts: 7
        /// writes "000007" at 395-400.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialRegistro;
    }
}
