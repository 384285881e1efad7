namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBpnParibas.Cnab400.Registros
{
    using FileHelpers;

    /// <summary>
    /// Classe de detalhe da linha de dados opcionais do tipo 7
    /// </summary>
    /// <remarks>Classe equivalente ao arquivo de layout do banco gerado pelo Snippet Converter do FileHelpers.</remarks>
    [FixedLengthRecord]
    public class BancoBpnParibasCob400Detalhe7
    {
        /// <summary>
        /// Tipo do registro - fixo 7 (sacador/avalista)
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "7";

        #region campos
        /// <summary>
        /// Campo Opcional do tipo alfanumerico: "Endereco"
        /// </summary>
        [FieldFixedLength(45)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string EnderecoSacadorAvalista;

        /// <summary>
        /// Campo Opcional do tipo alfanumerico: "Cep"
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CEP;

        /// <summary>
        /// Campo Opcional do tipo alfanumerico: "Cidade"
        /// </summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Cidade;

        /// <summary>
        /// Campo Opcional do tipo alfanumerico: "Uf"
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Uf;

        /// <summary>
        /// Campo Opcional do tipo alfanumerico: "Brancos"
        /// </summary>
        [FieldFixedLength(290)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        /// <summary>
        /// Campo Opcional do tipo alfanumerico: "Carteira"
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Carteira;

        /// <summary>
        /// Campo Opcional do tipo alfanumerico: "Agencia"
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Agencia;

        /// <summary>
        /// Campo Opcional do tipo alfanumerico: "Conta Corrente"
        /// </summary>
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ContaCorrente;

        /// <summary>
        /// Campo Opcional do tipo alfanumerico: "Digito Conta Corrente"
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DigitoContaCorrente;

        /// <summary>
        /// Campo Opcional do tipo alfanumerico: "Nosso Numero"
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NossoNumero;

        /// <summary>
        /// Obtém a sequencia do registro
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
        #endregion
    }
}
