namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.SoftwareExpress.FitCard.V18A
{
    using FileHelpers;

    /// <summary>
    /// Layout of the A9 file trailer: exactly 14 characters, 2 + 6 + 6, in declaration order. Both
    /// counters are kept as text, so the record count must be converted by the caller before it is
    /// compared with the lines actually read.
    /// </summary>
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class SoftwareExpressFitCardA9TrailerV18A
    {
        //------------------------

        /// <summary>
        /// Campo fixo setar sempre 'A9'
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoDeRegistro;

        //------------------------

        /// <summary>
        /// Quantidade total de Registros Validos do Arquivo
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TotalRegistro;

        //------------------------

        /// <summary>
        /// Campo sequencial do registro no arquivo.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;

    }
}
