/*
 * Supplies Braspag's card adjustment-type table by overriding the card operator table base class
 * with a list built from literals on every call.
 */
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using System.Collections.Generic;

namespace MeldeVel.Infra.Conciliacao.WebServices.ConciliacaoDeCartao.Braspag
{
    public partial class TabelasDaBraspag : TabelasOperadoraCartao
    {
        /// <summary>
        /// All ten entries share Codigo "0" and Descricao "Outros", so matching on Codigo alone
        /// hits every entry; only Operadora tells them apart.
        /// </summary>
        public override List<TipoAjusteCartao> ObterTipoDeAjuste()
        {
            // Each call builds a new list, so a caller changing it does not affect later calls.
            // Operadora runs as strings from "1" to "10", with one entry for each value.
            return new List<TipoAjusteCartao>
            {
                new TipoAjusteCartao{ Codigo  = "0", Operadora = "1", Descricao = "Outros"},
                new TipoAjusteCartao{ Codigo  = "0", Operadora = "2", Descricao = "Outros"},
                new TipoAjusteCartao{ Codigo  = "0", Operadora = "3", Descricao = "Outros"},
                new TipoAjusteCartao{ Codigo  = "0", Operadora = "4", Descricao = "Outros"},
                new TipoAjusteCartao{ Codigo  = "0", Operadora = "5", Descricao = "Outros"},
                new TipoAjusteCartao{ Codigo  = "0", Operadora = "6", Descricao = "Outros"},
                new TipoAjusteCartao{ Codigo  = "0", Operadora = "7", Descricao = "Outros"},
                new TipoAjusteCartao{ Codigo  = "0", Operadora = "8", Descricao = "Outros"},
                new TipoAjusteCartao{ Codigo  = "0", Operadora = "9", Descricao = "Outros"},
                new TipoAjusteCartao{ Codigo  = "0", Operadora = "10", Descricao = "Outros"},
            };
        }
    }
}
