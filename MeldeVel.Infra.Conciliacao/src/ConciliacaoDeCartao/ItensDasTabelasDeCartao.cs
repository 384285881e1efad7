namespace MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao
{
    /// <summary>
    /// Rows of an acquirer's code tables (TabelasOperadoraCartao): a code as it appears in the
    /// acquirer's files, the acquirer (Operadora) it belongs to and its description.
    /// </summary>
    public class BandeiraCartao
    {
        public string Codigo { get; set; }
        public string Operadora { get; set; }
        public string Descricao { get; set; }
        public string CodigoExterno { get; set; }
    }

    public class ProdutoDoCartao
    {
        public string Codigo { get; set; }
        public string Operadora { get; set; }
        public string Descricao { get; set; }
        public string CodigoExterno { get; set; }
    }

    public class TipoCapturaCartao
    {
        public string Codigo { get; set; }
        public string Operadora { get; set; }
        public string Descricao { get; set; }
    }

    public class MotivoAjusteCartao
    {
        public string Codigo { get; set; }
        public string Operadora { get; set; }
        public string Descricao { get; set; }
    }

    public class TipoAjusteCartao
    {
        public string Codigo { get; set; }
        public string Operadora { get; set; }
        public string Descricao { get; set; }
    }

    public class StatusDoCreditoCartao
    {
        public string Codigo { get; set; }
        public string Operadora { get; set; }
        public string Descricao { get; set; }
    }

    public class TipoTransacaoCartao
    {
        public string Codigo { get; set; }
        public string Operadora { get; set; }
        public string Descricao { get; set; }
    }

    /// <summary>
    /// Relates an adjustment reason (MotivoAjuste) to its adjustment type (TipoAjuste) for one acquirer.
    /// </summary>
    public class TipoMotivoAjusteCartao
    {
        public string TipoAjuste { get; set; }
        public string MotivoAjuste { get; set; }
        public string Operadora { get; set; }
    }
}
