/*
 * Payment filter contract whose criterion is a single int boleto number.
 */
using System.Linq.Expressions;

namespace MeldeVel.Dominio.Pagamentos.Administracoes.Filtros
{
    public interface IFiltroPagamentoPorNumero : IFiltroPagamento
    {
        int NumeroBoleto { get; set; }
    }
}
