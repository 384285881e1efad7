/*
 * Supplies this card processor's adjustment-type table, overriding the shared processor-tables
 * base with two fixed entries, credit and debit, both tagged with operator code "009".
 */
using System.Collections.Generic;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Safrapay
{
    public partial class TabelasDaSafrapay : TabelasOperadoraCartao
    {
        public override List<TipoAjusteCartao> ObterTipoDeAjuste()
        {
            // A new list is built on every call, so a caller that edits the result leaves later
            // calls unaffected.
            return new List<TipoAjusteCartao>
            {
                new TipoAjusteCartao
                {
                    // Codes are kept as text, so "1" and "2" are compared as strings rather than
                    // as numbers.
                    Codigo = "1",
                    Operadora = "009",
                    Descricao = "Crédito"
                },
                new TipoAjusteCartao
                {
                    Codigo = "2",
                    Operadora = "009",
                    Descricao = "Débito"
                }
            };
        }
    }
}
