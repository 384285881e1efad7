/*
 * Payment filter contract that carries one barcode string as its criterion.
 */
using System.Linq.Expressions;

namespace MeldeVel.Dominio.Pagamentos.Administracoes.Filtros
{
    public interface IFiltroPagamentoPorCodigoDeBarras : IFiltroPagamento
    {
        string CodigoDeBarras { get; set; }
    }
}
