/*
 * Enumerates the document kinds a slip can come from, each with display text in
 * DescriptionAttribute. After the distinct values, the later members are aliases that reuse an
 * earlier value. Casts and comparisons treat an alias and its target as one value.
 */
using System.ComponentModel;

namespace MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca
{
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

        /// <summary>
        /// The values from 10000 up sit apart from the lower ones. A new member must avoid every
        /// existing number unless it is meant as an alias.
        /// </summary>
        [Description("Boleto Avulso")]
        BoletoAvulso = 10000,
        [Description("Pagamento")]
        Pagamento = 10001,
        [Description("Despesa Bancária")]
        DespesaBancaria = 10002,
        [Description("IOF do Boleto")]
        IofBoleto = 10003,
        [Description("Nota de Débito")]
        NotaDebito = 10004,
        [Description("Nota Fiscal de Serviço")]
        NotaFiscalSaidaServico = 10005,
        [Description("Outro Contas a Receber de Cliente")]
        OutraCRCliente = 10006,
        [Description("Duplicata")]
        Duplicata = 10007,
        // Same value as above; carries the description too, so either name reads the same.
        [Description("Nota Fiscal de Saída")]
        NotaFiscal = NotaFiscalDeSaida,
        /// <summary>
        /// Because aliases share a value, Enum.ToString or GetName on that value may return any of
        /// its names. A switch also cannot list an alias and its target as separate cases.
        /// </summary>
        [Description("Nota Fiscal de Saída")]
        NotaFiscalSaida = NotaFiscalDeSaida,
        [Description("Nota Fiscal de Serviço")]
        NotaServico = NotaFiscalSaidaServico,
        [Description("Nota Fiscal de Serviço")]
        PrestacaoDeServico = NotaFiscalSaidaServico,
        [Description("Nota Fiscal de Saída")]
        Nf = NotaFiscalDeSaida,
        [Description("Adiantamento de Cliente")]
        Adiantamento = AdiantamentoDeCliente,
        [Description("Lançamento Contábil Manual")]
        LancamentoManual = LancamentoContabilManual,
        /// <summary>
        /// This is another alias of zero, so default(TipoDeDocumentoDeBoletoEnum) matches both this
        /// name and NaoInformado.
        /// </summary>
        [Description("Não Definido")]
        IsNenhum = NaoInformado
    }
}
