using System.Collections.Generic;

namespace MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao
{
    /// <summary>
    /// Base of each acquirer's code tables (brands, products, capture types, adjustments, credit
    /// status, transaction types). An acquirer without a table returns it empty.
    /// </summary>
    public abstract class TabelasOperadoraCartao
    {
        public virtual List<BandeiraCartao> ObterBandeiras() => new List<BandeiraCartao>();
        public virtual List<ProdutoDoCartao> ObterProdutos() => new List<ProdutoDoCartao>();
        public virtual List<TipoCapturaCartao> ObterTipoDeCaptura() => new List<TipoCapturaCartao>();
        public virtual List<MotivoAjusteCartao> ObterMotivosDeAjuste() => new List<MotivoAjusteCartao>();
        public virtual List<TipoAjusteCartao> ObterTipoDeAjuste() => new List<TipoAjusteCartao>();
        public virtual List<TipoMotivoAjusteCartao> ObterRelacaoDeMotivoDeAjusteETipoDeAjuste() => new List<TipoMotivoAjusteCartao>();
        public virtual List<TipoTransacaoCartao> ObterTipoDeTransacao() => new List<TipoTransacaoCartao>();
        public virtual List<StatusDoCreditoCartao> ObterStatusDoCredito() => new List<StatusDoCreditoCartao>();
        public virtual Dictionary<string, string> ObterOperadoras() => new Dictionary<string, string>();
    }
}
