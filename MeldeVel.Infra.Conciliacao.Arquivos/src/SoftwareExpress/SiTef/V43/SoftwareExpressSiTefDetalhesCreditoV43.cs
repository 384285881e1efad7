/*
 * Maps one semicolon-delimited credit detail line to an object through FileHelpers, which fills
 * the public fields from the line's columns in declaration order. Every field is a string, so
 * dates, amounts and codes arrive as raw text, and any parsing into numbers or dates happens
 * outside this type.
 */
using FileHelpers;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.SoftwareExpress.SiTef.V43
{
    [DelimitedRecord(";")]
    public class SoftwareExpressSiTefDetalhesCreditoV43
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
        /// <summary>
        /// The original net value and original credit date follow their current counterparts. Each
        /// field gets its column by position, not by name.
        /// </summary>
        public string ValorLiquidoOriginal;
        public string DataCredito;
        public string DataCreditoOriginal;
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
        public string TipoLancamento;
        public string DataFiscal;
        public string NsuHostSiTef;
        /// <summary>
        /// This field stays declared so the columns after it stay aligned.
        /// </summary>
        public string Brancos;
        public string TipoPlano;
        public string SubProduto;
        public string DataCaptura;
        public string SequencialRegistroArquivo;
    }
}
