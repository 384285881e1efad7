namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.SoftwareExpress.FitCard.V18A
{
    using FileHelpers;

    /// <summary>
    /// Layout of the Cc cancellation record: exactly 72 characters, 2 + 15 + 12 + 8 + 2 + 12 + 8 +
    /// 6 + 1 + 6. The original sale is found through NumeroNsu, DataTransacao and NumeroParcela.
    /// NumeroNsuCancelamento only identifies the cancellation. HoraCancelamento is aligned left
    /// with spaces, while the other times are zero-filled, so a short value is padded on the right.
    /// </summary>
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class SoftwareExpressFitCardCcCancelamentoV18A
    {
        //------------------------

        /// <summary>
        /// Campo fixo setar sempre 'Cc'
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoDeRegistro;

        //------------------------

        /// <summary>
        /// Número do PV da Software Express
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroPv;

        //------------------------

        /// <summary>
        /// Número original da transação da FITCard Informar o NSU
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroNsu;

        //------------------------

        /// <summary>
        /// Data da Transação Original
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataTransacao;

        //------------------------

        /// <summary>
        /// Número da parcela que está sendo cancelada >= 1
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroParcela;

        //------------------------

        /// <summary>
        /// Número único gerado pela FITCard para esta operação
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroNsuCancelamento;

        //------------------------

        /// <summary>
        /// Data do Cancelamento
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataCancelamento;

        //------------------------

        /// <summary>
        /// Hora do Cancelamento
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string HoraCancelamento;

        //------------------------

        /// <summary>
        /// Manual = 1
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string MeioCaptura;

        //------------------------

        /// <summary>
        /// Campo sequencial do registro no arquivo.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;

    }
}
