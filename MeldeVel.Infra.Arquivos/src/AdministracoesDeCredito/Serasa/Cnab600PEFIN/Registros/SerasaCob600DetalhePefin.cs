/*
 * Main PEFIN detail line of 600 characters for one debt, laid out by FileHelpers in field
 * declaration order, so moving a field shifts every later position. It carries the operation code,
 * dates, debtor and co-obligor documents and states, the debtor's names and address, amounts,
 * contract and bank numbers, a flag for the complementary record, an error-code area and the
 * closing 7-digit sequence. Numeric slots mostly fill with zeros, while dates and the phone fill
 * with spaces and so stay blank when empty.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;


namespace MeldeVel.Infra.Arquivos.AdministracoesDeCredito.Serasa.Cnab600PEFIN.Registros
{
    [FileHelpers.FixedLengthRecord]
    public class SerasaCob600DetalhePefin
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "1";

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoOperacao;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string FilialEDvCnpjEmpresa;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataOCorrencia;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataTerminoContrato;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoNaturesa;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoEmbratel;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoPessoa;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoPrimeiroDocto;

        /// <summary>
        /// Zero-filled to 15, so an 11-digit number like 12345678901 becomes 000012345678901. The
        /// second document slot fills with trailing spaces instead.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string PrimeiroDocPrincipal;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string MotivoBaixa;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoDoSegundoDocumento;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SegundoDocPrincipal;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string UfPrincipal;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoPessoaCoobrigado;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoPrimeiroDocCoobrigado;

        /// <summary>
        /// Both co-obligor document slots are left-aligned with spaces, unlike the principal's
        /// first document.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string PrimeiroDocCoobrigado;

        /// <summary>
        /// Two blank positions sit between the co-obligor's first and second documents.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoSegundoDocCoobrigado;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SegundoDocCoobrigado;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string UfCoobrigado;

        [FieldFixedLength(70)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDevedor;

        /// <summary>
        /// Right-aligned with spaces, so an empty birth date stays eight blanks rather than zeros.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string DataNascimento;

        [FieldFixedLength(70)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomePai;

        [FieldFixedLength(70)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeMae;

        [FieldFixedLength(45)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Endereco;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Bairro;

        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Municipio;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SiglaUf;

        /// <summary>
        /// Eight zero-filled digits, so a postal code missing its leading zero gets it back.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoPostal;

        /// <summary>
        /// Converted by TwoDecimalsConverter, then zero-filled to 15 positions, and
        /// ValorCompromisso below follows the same rule.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal Valor;

        [FieldFixedLength(16)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumContrato;

        /// <summary>
        /// Nine zero-filled digits.
        /// </summary>
        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NossoNumero;

        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ComplementoEndereco;

        /// <summary>
        /// Up to 13 characters, with leading spaces when shorter, the same as the mobile number in
        /// the complementary record.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string TelefoneDevedor;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string DataCompromisso;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorCompromisso;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string GerarRegistroComplementar;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IndicadorLogoComunicacao; 

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        /// <summary>
        /// A 60-character area right-aligned with spaces, so shorter content ends flush against the
        /// sequence number that follows.
        /// </summary>
        [FieldFixedLength(60)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string CodigoErro;

        /// <summary>
        /// The last 7 positions, matching the header, trailer and complementary record, and
        /// zero-filled so that 3 is written as 0000003.
        /// </summary>
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Right, '0')]
        public int SequencialDoArquivo;
    }
}
