/*
 * Classifies online payments sent through bank APIs and pairs each kind with a Portuguese display
 * text in a Description attribute. The last seven members are aliases that reuse the values of the
 * first group, so either name parses to the same number and a stored value maps back to a single
 * kind. Because aliases share values, converting a value back to text may give either name, so
 * display code should read the Description rather than the member name.
 */
using System.ComponentModel;

namespace MeldeVel.Infra.Arquivos.Pagamento.OnlinePorApis
{
    /// <summary>
    /// Tipo do Pagamento Online
    /// </summary>
    public enum EnumTipoPagamentoOnline
    {
        /// <summary>
        /// Values are implicit, running from NaoInformado = 0 to PagamentoTributoSemCodigoDeBarras
        /// = 7, so the member order is the stored value.
        /// </summary>
        [Description("Não Informado")]
        NaoInformado,
        [Description("Transferência Pix")]
        TransferenciaPix,
        [Description("Pagamento PIX QrCode")]
        PagamentoPixQrCode,
        [Description("Pagamento Transferencia")]
        PagamentoTransferencia,
        [Description("Pagamento Ted")]
        PagamentoTed,
        [Description("Pagamento Boleto")]
        PagamentoBoleto,
        [Description("Pagamento Boleto Arrecadação")]
        PagamentoArrecadacao,
        [Description("Tributo sem Código de Barras")]
        PagamentoTributoSemCodigoDeBarras,
        /// <summary>
        /// This is an alias: PixTransferencia is set to TransferenciaPix, which is 1. Its
        /// Description is the same, so either name shows the same text.
        /// </summary>
        [Description("Transferência Pix")]
        PixTransferencia = TransferenciaPix,
        [Description("Pagamento PIX QrCode")]
        PixQrCode = PagamentoPixQrCode,
        [Description("Pagamento Transferencia")]
        TransferenciaEntreContas = PagamentoTransferencia,
        [Description("Pagamento Ted")]
        TransferenciaParaCliente = PagamentoTed,
        [Description("Pagamento Boleto")]
        Boleto = PagamentoBoleto,
        [Description("Pagamento Boleto Arrecadação")]
        BoletoDeArrecadacao = PagamentoArrecadacao,
        [Description("Tributo sem Código de Barras")]
        TributoSemCodigoDeBarras = PagamentoTributoSemCodigoDeBarras
    }
}
