/*
 * Filter criteria for querying payment contracts: webhook and online-API flags, branch and bank
 * code lists, a description and a PreencheCombos flag.
 */
namespace MeldeVel.Dominio.Pagamentos.Contratos.Filtros
{
    using System.Collections.Generic;

    public class FiltroContratoDePagamento
    {
        /// <summary>
        /// Both code lists start empty, so a new filter can take codes without a null check.
        /// </summary>
        public FiltroContratoDePagamento()
        {
            CodigosFilial = new List<int>();
            CodigosBancos = new List<string>();
        }
        public bool HabilitarWebHook { get; set; }
        public bool PagamentoOnlineApi { get; set; }
        public List<int> CodigosFilial { get; set; }
        public List<string> CodigosBancos { get; set; }
        public string Descricao { get; set; }
        public bool PreencheCombos { get; set; }
    }
}
