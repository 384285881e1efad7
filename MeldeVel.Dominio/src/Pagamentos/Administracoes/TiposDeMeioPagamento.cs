/*
 * Names the payment methods with display text. Only sixteen values exist, 0 to 15; every other
 * member is an alias set to one of them. Each alias carries the same Description as its target, so
 * text read by value stays the same whichever name Enum.GetName returns for a shared value.
 */
using System.ComponentModel;

namespace MeldeVel.Dominio.Pagamentos.Administracoes
{
    public enum TiposDeMeioPagamento : int
    {
        /// <summary>
        /// Zero is NaoConfigurado, so a field never set reads as not configured.
        /// </summary>
        [Description("Não Configurado")]
        NaoConfigurado = 0,
        [Description("Boleto")]
        Boleto = 1,
        [Description("Transferência")]
        Transferencia = 2,
        [Description("Boleto de Arrecadação")]
        BoletoDeArrecadacao = 3,
        [Description("Tributo sem Código de Barras")]
        TributoSemCodigoDeBarras = 4,
        [Description("Transferência entre contas")]
        TransferenciaEntreContas = 5,
        [Description("Ordem de Pagamento a disposição")]
        OrdemDePagamentoADisposicao = 6,
        [Description("Transferência para cliente")]
        TransferenciaParaCliente = 7,
        [Description("Pix Transferência")]
        PixTransferencia = 8,
        [Description("Pix Qr Code")]
        PixQrCode = 9,
        [Description("Pagamento de Tributo")]
        PagamentoDeTributo = 10,
        /// <summary>
        /// Aliases share values. Value 1 answers to Boleto, BoletoBancario,
        /// DocumentoComCodigoDeBarras, BoletoDeCobranca, PagtoBoleto and Dda, so Enum.GetValues
        /// lists 1 six times, and two of those names in one switch give a duplicate case label.
        /// </summary>
        [Description("Boleto")]
        BoletoBancario = Boleto,
        [Description("Transferência")]
        Ted = Transferencia,
        [Description("Pix Transferência")]
        Pix = PixTransferencia,
        [Description("Boleto")]
        DocumentoComCodigoDeBarras = Boleto,
        [Description("Boleto de Arrecadação")]
        Tributo = BoletoDeArrecadacao,
        [Description("Transferência")]
        TransferenciaParaFornecedor = Transferencia,
        [Description("Transferência entre contas")]
        TransferenciaCreditoEmConta = TransferenciaEntreContas,
        [Description("Pix Transferência")]
        PixTransferenciaEntreContas = PixTransferencia,
        [Description("Pix Transferência")]
        PIXPorChave = PixTransferencia,
        [Description("Pix Transferência")]
        PIXPorDadosBancarios = PixTransferencia,
        [Description("Pix Qr Code")]
        PIXPorQRCode = PixQrCode,
        /// <summary>
        /// Explicit numbers resume at 11 and each must stay written. Without one, this member would
        /// take the previous member's value plus one: 9 + 1 = 10, an alias of PagamentoDeTributo.
        /// </summary>
        [Description("DOC Crédito em Conta")]
        DocCreditoEmConta = 11,
        [Description("Cheque")]
        Cheque = 12,
        [Description("Crédito")]
        Credit = 13,
        [Description("Débito em Conta")]
        DebitoEmConta = 14,
        /// <summary>
        /// Outros is the highest value, 15; a cast from a larger int still compiles and yields an
        /// unnamed value.
        /// </summary>
        [Description("Outros")]
        Outros = 15,
        // Other names the payment repositories give the same methods (the transfer method's two
        // kinds, the slip method's two kinds, the tax without bar code, ...).
        [Description("Transferência")]
        TransferenciaAutomatica = Transferencia,
        /// <summary>
        /// Value 2 has five names here. Changing Transferencia's number moves every alias written
        /// in terms of it.
        /// </summary>
        [Description("Transferência")]
        PagtoCtaCorrente = Transferencia,
        [Description("Pix Transferência")]
        TransferenciaRealTempo = PixTransferencia,
        [Description("Transferência entre contas")]
        ContaCorrente = TransferenciaEntreContas,
        /// <summary>
        /// TEDMesmaTitularidade and ContaCorrente both equal TransferenciaEntreContas (5), not
        /// Transferencia (2).
        /// </summary>
        [Description("Transferência entre contas")]
        TEDMesmaTitularidade = TransferenciaEntreContas,
        [Description("Boleto")]
        BoletoDeCobranca = Boleto,
        [Description("Boleto")]
        PagtoBoleto = Boleto,
        [Description("Boleto")]
        Dda = Boleto,
        /// <summary>
        /// BoletoDePagamento and the next two names equal BoletoDeArrecadacao (3), not Boleto (1).
        /// </summary>
        [Description("Boleto de Arrecadação")]
        BoletoDePagamento = BoletoDeArrecadacao,
        [Description("Boleto de Arrecadação")]
        PagtoConcessionarias = BoletoDeArrecadacao,
        [Description("Boleto de Arrecadação")]
        Arrecadacao = BoletoDeArrecadacao,
        [Description("Tributo sem Código de Barras")]
        Tributos = TributoSemCodigoDeBarras,
        [Description("Tributo sem Código de Barras")]
        PagtoTributosSemCodigoBarras = TributoSemCodigoDeBarras,
        /// <summary>
        /// Darf equals TributoSemCodigoDeBarras (4), which is distinct from PagamentoDeTributo (10)
        /// and its alias PagamentoTributo.
        /// </summary>
        [Description("Tributo sem Código de Barras")]
        Darf = TributoSemCodigoDeBarras,
        [Description("Pix Qr Code")]
        PagamentoQrCodePix = PixQrCode,
        [Description("Ordem de Pagamento a disposição")]
        OrdemPagtoADisposicao = OrdemDePagamentoADisposicao,
        // The names the links of tax slips give the methods: slips with bar code (carnês, the
        // filters of the tax-type fields) are collection slips; the DARF without bar code (the
        // description code 4 gets just before its link) is the tax without bar code.
        [Description("Boleto de Arrecadação")]
        BoletoCarnesEAssemelhados = BoletoDeArrecadacao,
        [Description("Boleto de Arrecadação")]
        ComBoletos = BoletoDeArrecadacao,
        [Description("Boleto de Arrecadação")]
        diPagamentoDePacote = BoletoDeArrecadacao,
        [Description("Tributo sem Código de Barras")]
        DarfSemCodigoBarras = TributoSemCodigoDeBarras,
        /// <summary>
        /// A member added after this one without a value would take 10 + 1 = 11 and silently alias
        /// DocCreditoEmConta.
        /// </summary>
        [Description("Pagamento de Tributo")]
        PagamentoTributo = PagamentoDeTributo
    }
}
