using FileHelpers;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.SoftwareExpress.ValeShop.V16B
{
    /// <summary>
    /// One line of the sale cancellation (CC) record, 2+15+12+8+2+12+8+6+1+6 = 72 characters, with
    /// fields read in declaration order. All dates and times stay as strings, so nothing is
    /// validated on read. HoraCancelamento is left-aligned without zero padding, unlike the other
    /// time fields. Code that compares it with HoraTransacao from other records has to allow for
    /// that difference.
    /// </summary>
    [FixedLengthRecord]
    public class SoftwareExpressValeShopCcCancelamentoV16B
    {
        // CC Cancelamento de Venda
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left)]
        public string TipoDeRegistro;

        // Número do PV.
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroPv;

        // Número NSU da transação original
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroNsu;

        // Data da Venda Original AAAAMMDD
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataTransacao;

        // Número da parcela. Se for igual a 1 usar sempre com zeros.
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroParcela;

        // Número NSU do Cancelamento
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroNsuCancelamento;

        // Data do Cancelamento AAAAMMDD
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataCancelamento;

        // Hora do Cancelamento HHMMSS
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Left)]
        public string HoraCancelamento;

        /* Meio Captura
        1 - Manual
        2 - Mag Stripe
        3 - Código de Barras
        4 - Chip
        5 - Chip Contactless
        6 - Mag Stripe Contactless
        7 - Código QR (pix)
        */
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string MeioCaptura;

        // Sequencial do Registro Inicia em 1 e é incrementat a cada registro
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;
    }
}
