/*
 * Maps the 240-column CNAB240 file header of the return file, record type 0, to public fields
 * through FileHelpers attributes. It holds the company's inscription, agency and account with
 * their digits, beneficiary code, company and bank names, remittance/return code, generation date,
 * file sequence and layout version. The widths add up to 240, ending with 74 blank columns.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSantander.Cnab240JALRAVIO.Registros.Retorno
{
    [FixedLengthRecord()]
    public class BancoSantanderJalravioCob240RetornoHeader
    {
        #region Header do Arquivo

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "0"; // 0 = Header do arquivo

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left)]
        public string Brancos;

        /// <summary>
        /// One-column inscription type, zero-padded.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoInscricao;

        /// <summary>
        /// Inscription number right-aligned in 15 zero-padded columns, so an 11-digit CPF gets four
        /// leading zeros.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricao;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        /// <summary>
        /// Check digits are padded with a space rather than zero.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string AgenciaDigito;

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Conta;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string ContaDigito;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos2;

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoBeneficiario;

        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos3;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left)]
        public string NomeDaEmpresa;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left)]
        public string NomeDoBanco;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left)]
        public string Brancos4;

        /// <summary>
        /// A one-column int, unlike the string fields around it, so this column is converted to a
        /// number.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoRemessaRetorno;

        /// <summary>
        /// The eight date columns are kept as raw text and not parsed into a date.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataGeracao;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos5;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
        
        /// <summary>
        /// Defaults to "040" in three zero-padded columns.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LayoutArquivo = "040";

        [FieldFixedLength(74)]
        [FieldAlign(AlignMode.Left)]
        public string Brancos6;

        #endregion
    }
}
