/*
 * Payment filter contract carrying one int partner group as its criterion.
 */
using System.Linq.Expressions;

namespace MeldeVel.Dominio.Pagamentos.Administracoes.Filtros
{
    public interface IFiltroPagamentoPorGrupoParceiro : IFiltroPagamento
    {
        int GrupoParceiro { get; set; }
    }
}
