/*
 * Holds the short string codes Sorocred uses for its brand, product, entry kind and adjustment
 * kind. TabelasDaSorocred reuses the brand and product codes directly.
 */
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Sorocred
{
    public class TipoBandeiraSorocred
    {
        // Sorocred
        public const string Sorocred = "SC";
    }

    public class TipoDeProdutoSorocred
    {
        // Crédito, Débito, Voucher, CredWEB
        public const string ProdutoCredito = "C";
        public const string ProdutoDebito = "D";
        public const string ProdutoVoucher = "V";
        public const string ProdutoCredWeb = "W";
    }

    /// <summary>
    /// These codes are the same as the credit status codes listed by
    /// TabelasDaSorocred.ObterStatusDoCredito.
    /// </summary>
    public class TipoLancamentoSorocred
    {
        // Previsão, Liquidação, Liquidação Antecipada
        public const string TipoLancamentoPrevisao = "0";
        public const string TipoLancamentoLiquidacao = "1";
        public const string TipoLancamentoLiquidacaoAntecipacao = "2";
    }

    /// <summary>
    /// TabelasDaSorocred.ObterTipoDeAjuste lists these same values as literals rather than through
    /// these constants.
    /// </summary>
    public class TipoDeAjusteSorocred
    {
        public const string AjusteCredito = "1";
        public const string AjusteDebito = "2";
    }
}
