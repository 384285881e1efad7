/*
 * Supplies this card operator's adjustment-type table, mapping code "1" to credit and code "2" to
 * debit, both tagged with operator "017".
 */
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using System.Collections.Generic;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.WynkPay
{
    public partial class TabelasDaWynkPay : TabelasOperadoraCartao
    {
        public override List<TipoAjusteCartao> ObterTipoDeAjuste()
        {
            // A new list is built on every call, so a caller changing it leaves later results
            // unaffected.
            return new List<TipoAjusteCartao>()
            {
                new TipoAjusteCartao(){ Codigo = "1", Operadora = "017", Descricao = "Crédito" },
                new TipoAjusteCartao(){ Codigo = "2", Operadora = "017", Descricao = "Débito" }
            };
        }
    }
}
