namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.SoftwareExpress.FitCard.V18A
{
    using FileHelpers;

    /// <summary>
    /// Layout of the L9 batch trailer: exactly 28 characters, 2 + 6 + 14 + 6. TotalValores is read
    /// as a plain string with no decimal converter, so any comparison with the sum of the batch
    /// amounts needs its own conversion. TotalRegistro counts from the L0 line, per its field
    /// comment.
    /// </summary>
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class SoftwareExpressFitCardL9TrailerLoteV18A
    {
        //------------------------

        /// <summary>
        /// Campo fixo setar sempre 'L9'
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoDeRegistro;

        //------------------------

        /// <summary>
        /// Quantidade de linhas com dados de pagamentos dentro deste arquivo. Contagem a partir da L0.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TotalRegistro;

        //------------------------

        /// <summary>
        /// Valor Total de todo o Arquivo.
        /// </summary>
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TotalValores;

        //------------------------

        /// <summary>
        /// Campo sequencial do registro no arquivo.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;

    }
}
