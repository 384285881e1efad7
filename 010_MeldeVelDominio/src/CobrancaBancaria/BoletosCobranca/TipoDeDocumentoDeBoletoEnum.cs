using System.ComponentModel;

namespace MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca
{
    /// <summary>
    /// The values match the document type codes of the source documents, so they are not
    /// consecutive; the standalone slip uses 10000, far away from the others.
    /// </summary>
    public enum TipoDeDocumentoDeBoletoEnum
    {
        [Description("Não Definido")]
        NaoInformado = 0,

        [Description("Nota Fiscal de Saída")]
        NotaFiscalDeSaida = 13,

        [Description("Adiantamento de Cliente")]
        AdiantamentoDeCliente = 203,

        [Description("Boleto")]
        Boleto = 182,

        [Description("Lançamento Contábil Manual")]
        LancamentoContabilManual = 30,

        [Description("Boleto Avulso")]
        BoletoAvulso = 10000,
        [Description("Pagamento")]
        Pagamento = 10001,
        [Description("Despesa Bancária")]
        DespesaBancaria = 10002,
        [Description("IOF do Boleto")]
        IofBoleto = 10003
    }
}
