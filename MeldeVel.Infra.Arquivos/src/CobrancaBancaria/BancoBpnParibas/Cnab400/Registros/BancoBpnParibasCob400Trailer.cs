namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBpnParibas.Cnab400.Registros
{
    using FileHelpers;

    /// <summary>
    /// Classe de detalhe da linha do tipo TRAILER
    /// </summary>
    /// <remarks>Classe equivalente ao arquivo de layout do banco gerado pelo Snippet Converter do FileHelpers.</remarks>
    [FixedLengthRecord]
    public class BancoBpnParibasCob400Trailer
    {
        /// <summary>
        /// Campo Mandatorio do tipo alfanumerico "G298" Tipo de registro
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "9";

        /// <summary>
        /// Campo Opcional do tipo alfanumerico "Brancos"
        /// </summary>
        [FieldFixedLength(393)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        /// <summary>
        /// Campo Mandatorio do tipo alfanumerico "G001" Nº Sequencial do registro
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
    }
}
