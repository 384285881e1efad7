namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.SoftwareExpress.FitCard.V18A
{
    using FileHelpers;

    /// <summary>
    /// Layout of the L0 batch header: exactly 18 characters, 2 + 8 + 2 + 6. DataMovimento is kept
    /// as unparsed text in yyyyMMdd form. IdentificacaoMoeda is aligned left with spaces, so a
    /// one-character value would be padded on the right rather than zero-filled.
    /// </summary>
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class SoftwareExpressFitCardL0HeaderLoteV18A
    {
        //------------------------

        /// <summary>
        /// Campo fixo setar sempre 'L0'
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoDeRegistro;

        //------------------------

        /// <summary>
        /// Data do envio do arquivo com os pagamentos para o terminal virtual (Para nossa base de dados).
        /// Formato: AAAAMMDD
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataMovimento;

        //------------------------

        /// <summary>
        /// Identificador da Moeda, sempre é preenchido com 01
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdentificacaoMoeda;

        //------------------------

        /// <summary>
        /// Campo sequencial do registro no arquivo.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;

    }
}
