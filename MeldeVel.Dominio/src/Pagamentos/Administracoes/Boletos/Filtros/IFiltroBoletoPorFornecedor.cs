/*
 * Boleto filter contract whose single criterion is the CardCode string.
 */
using System.Linq.Expressions;

namespace MeldeVel.Dominio.Pagamentos.Administracoes.Boletos.Filtros
{
    public interface IFiltroBoletoPorFornecedor : IFiltroBoleto
    {
        string CardCode { get; set; }
    }
}
