/*
 * Payment filter contract whose criterion is a project id held as a string.
 */
using System.Linq.Expressions;

namespace MeldeVel.Dominio.Pagamentos.Administracoes.Filtros
{
    public interface IFiltroPagamentoPorProjeto : IFiltroPagamento
    {
        string ProjetoId { get; set; }
    }
}
