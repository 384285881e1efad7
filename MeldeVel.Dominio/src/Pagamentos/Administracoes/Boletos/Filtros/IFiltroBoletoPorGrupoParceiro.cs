/*
 * Boleto filter contract carrying one int partner group as its criterion.
 */
using System.Linq.Expressions;

namespace MeldeVel.Dominio.Pagamentos.Administracoes.Boletos.Filtros
{
    public interface IFiltroBoletoPorGrupoParceiro : IFiltroBoleto
    {
        int GrupoParceiro { get; set; }
    }
}
