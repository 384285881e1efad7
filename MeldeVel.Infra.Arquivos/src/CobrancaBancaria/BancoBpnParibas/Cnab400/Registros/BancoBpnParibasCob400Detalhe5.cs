namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBpnParibas.Cnab400.Registros
{
    using FileHelpers;

    /// <summary>
    /// Classe de detalhe da linha do tipo 5 feito pelo Snippet Converter do FileHelper
    /// </summary>
    /// <remarks>Classe equivalente ao arquivo de layout do banco gerado pelo Snippet Converter do FileHelpers.</remarks>
    [FixedLengthRecord]
    public class BancoBpnParibasCob400Detalhe5
    {
        /// <summary>
        /// Campo Mandatorio do tipo alfanumerico: "G501" Tipo de Registro
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "5";

        /// <summary>
        /// Campo Opcional do tipo alfanumerico: "G525" EnderecoEmail
        /// </summary>
        [FieldFixedLength(120)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string EnderecoEmailSacado;

        /// <summary>
        /// Campo Opcional do tipo alfanumerico: "Brancos"
        /// </summary>
        [FieldFixedLength(273)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos;

        /// <summary>
        /// Campo Mandatorio do tipo alfanumerico: "G001" Sequencial Arquivo
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
    }
}
