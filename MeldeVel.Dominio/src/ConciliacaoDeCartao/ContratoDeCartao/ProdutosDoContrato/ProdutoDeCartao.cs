namespace MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao.ProdutosDoContrato
{
    /// <summary>
    /// The card product a contract product stands for, with the commission and fixed fee edited on it.
    /// </summary>
    public class ProdutoDeCartao
    {
        public bool ComissaoEditado { get; set; }
        public decimal Comissao { get; set; }
        public bool TarifaEditado { get; set; }
        public decimal Tarifa { get; set; }
    }
}
