/*
 * Describes the opening line of record type '0' for FileHelpers as fixed-width fields filled in
 * declaration order. The widths sum to exactly 400 characters (1 + 1 + 7 + 2 + 15 + 20 + 30 + 3 +
 * 15 + 6 + 8 + 2 + 7 + 277 + 6). FixedMode.ExactLength makes lines of any other length fail to
 * read.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400QUA.Registros
{
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class BancoBradescoCob400HeaderZenveren
    {
        #region Campos do Registro

        #region Código de Registro

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "0";

        #endregion Código de Registro

        #region Operacao

        /// <summary>
        /// An int one character wide, so only the values 0 to 9 fit.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int Operacao;

        #endregion Operacao

        #region LITERAL REMESSA

        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LiteralRemessa;

        #endregion LITERAL REMESSA

        #region TIPO DE SERVIÇO

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeServico;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LiteralServico;

        #endregion TIPO DE SERVIÇO

        #region CONVENIO SEM USO NA VG CLASSIC

        /// <summary>
        /// Positions 27-46, zero-filled from the left to 20 characters.
        /// </summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Convenio;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaEmpresa;

        #endregion CONVENIO SEM USO NA VG CLASSIC

        #region BANCO

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoBanco;

        #endregion BANCO

        #region CEDENTE

        /// <summary>
        /// Positions 95-100, converted with the ddMMyy pattern; DateTime's default value would be
        /// written as '010101'.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public System.DateTime DataGeracao;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        #region Identificacao do sistema

        /// <summary>
        /// Defaults to a fixed two-character literal at positions 109-110, so new headers carry it
        /// unless it is overwritten.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdentificacaoDoSistema = "MX";

        #endregion Identificacao do sistema

        /// <summary>
        /// Zero-filled from the left: 15 is written as '0000015'.
        /// </summary>
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaRemessa;

        #endregion CEDENTE

        #region Campos do complemeto do registro

        [FieldFixedLength(277)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;

        #endregion Campos do complemeto do registro

        #endregion Campos do Registro
    }
}
