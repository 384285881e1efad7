/*
 * Boleto filter contract that carries one barcode string as its criterion.
 */
using System.Linq.Expressions;

namespace MeldeVel.Dominio.Pagamentos.Administracoes.Boletos.Filtros
{
    public interface IFiltroBoletoPorCodigoDeBarras : IFiltroBoleto
    {
        string CodigoDeBarras { get; set; }
    }
}
