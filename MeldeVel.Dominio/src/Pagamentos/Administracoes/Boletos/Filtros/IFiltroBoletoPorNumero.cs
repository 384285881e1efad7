/*
 * Boleto filter contract whose criterion is a single int boleto number.
 */
using System.Linq.Expressions;

namespace MeldeVel.Dominio.Pagamentos.Administracoes.Boletos.Filtros
{
    public interface IFiltroBoletoPorNumero : IFiltroBoleto
    {
        int NumeroBoleto { get; set; }
    }
}
