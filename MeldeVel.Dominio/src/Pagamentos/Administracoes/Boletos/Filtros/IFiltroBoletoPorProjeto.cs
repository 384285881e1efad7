/*
 * Boleto filter contract whose criterion is a project id held as a string.
 */
using System.Linq.Expressions;

namespace MeldeVel.Dominio.Pagamentos.Administracoes.Boletos.Filtros
{
    public interface IFiltroBoletoPorProjeto : IFiltroBoleto
    {
        string ProjetoId { get; set; }
    }
}
