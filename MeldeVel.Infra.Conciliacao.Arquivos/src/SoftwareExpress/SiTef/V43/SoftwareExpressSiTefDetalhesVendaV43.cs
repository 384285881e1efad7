/*
 * Declares two FileHelpers record layouts for semicolon-delimited lines: sale details and
 * adjustments. In each, the public string fields receive the line's columns strictly in
 * declaration order, so moving, adding or removing a field changes which column every later field
 * reads. Values stay as raw text, and conversion is left to callers.
 */
using FileHelpers;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.SoftwareExpress.SiTef.V43
{
    /// <summary>
    /// The sale layout matches the credit layout except that it has no ValorLiquidoOriginal,
    /// DataCreditoOriginal or TipoLancamento columns, and it carries SubtipoDaTransacao in the slot
    /// where the credit layout has Brancos.
    /// </summary>
    [DelimitedRecord(";")]
    public class SoftwareExpressSiTefDetalhesVendaV43
    {
        public string TipoDeRegistro;
        public string IdentificadorTransacao;
        public string CodigoEstabelecimento;
        public string DataVenda;
        public string NumeroResumo;
        public string NumeroComprovante;
        public string NsuSiTef;
        public string NumeroCartao;
        public string ValorBruto;
        public string TotalParcelas;
        public string ValorLiquido;
        public string DataCredito;
        public string NumeroDaParcela;
        public string TipoProduto;
        public string Captura;

        public string CodigoIdentRede;
        public string Banco;
        public string Agencia;
        public string ContaCorrente;
        public string ValorComissao;
        public string ValorTaxaServico;
        public string CodLojaSiTef;
        public string CodigoAutorizacao;
        public string CupomFiscal;
        public string CodigoBandeira;
        public string DataVendaSiTef;
        public string HoraVendaSiTef;
        public string Pdv;
        public string NumeroResumoUnico;
        public string IndicaArquivoRecuperacao;
        public string HoraVenda;
        public string MeioCaptura;
        public string DataFiscal;
        public string NsuHostSiTef;
        public string SubtipoDaTransacao;
        public string TipoPlano;
        public string SubProduto;
        public string DataCaptura;
        public string SequencialRegistroArquivo;
    }

    /// <summary>
    /// The adjustment layout has its own column order and no transaction identifier. It is built
    /// around establishment, adjustment date, amounts and reason code, and it closes with bank,
    /// fee, store, unique summary and sequence columns that also appear in the detail records.
    /// </summary>
    [DelimitedRecord(";")]
    public class SoftwareExpressSiTefAjustesV43
    {
        public string TipoDeRegistro;
        public string CodigoEstabelecimento;
        public string DataAjuste;
        public string ValorAjuste;
        public string ValorLiquidoAjuste;
        public string NumeroDoResumo;
        public string NumeroDoCartao;
        public string NumeroDoComprovante;
        public string DataVenda;
        public string CodigoMotivoAjuste;
        public string DescricaoMotivoAjuste;
        public string NumeroReferencia;
        public string NumeroResumoOriginal;
        public string MesReferencia;
        public string CodigoIdentRede;
        public string Banco;
        public string Agencia;
        public string ContaCorrente;
        public string ValorComissao;
        public string ValorTaxaServico;
        public string CodLojaSiTef;
        public string NumeroResumoUnico;
        public string SequencialRegistroArquivo;
    }
}
