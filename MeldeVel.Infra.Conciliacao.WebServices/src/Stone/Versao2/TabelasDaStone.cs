using System.Collections.Generic;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;

namespace MeldeVel.Infra.Conciliacao.WebServices.ConciliacaoDeCartao.Stone.Versao2
{
    /// <summary>
    /// Code tables of Stone (acquirer "004"), from the codes RetornoStoneV2 writes: credit status
    /// "01" for a settled installment and "00" for one cancelled or charged back. Brands, products
    /// and capture types are written as Stone sends them (BrandId, EntryMode), so no table maps them.
    /// </summary>
    public class TabelasDaStone : TabelasOperadoraCartao
    {
        private const string Operadora = "004";

        public override List<StatusDoCreditoCartao> ObterStatusDoCredito()
        {
            return new List<StatusDoCreditoCartao>
            {
                new StatusDoCreditoCartao { Codigo = "00", Operadora = Operadora, Descricao = "Cancelado" },
                new StatusDoCreditoCartao { Codigo = "01", Operadora = Operadora, Descricao = "Liquidado" },
            };
        }

        public override Dictionary<string, string> ObterOperadoras()
        {
            return new Dictionary<string, string> { [Operadora] = "Stone" };
        }
    }
}
