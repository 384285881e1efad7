using System.Collections.Generic;
using System.Linq.Expressions;


namespace MeldeVel.Dominio.Pagamentos.Administracoes.Boletos.Filtros
{
    /// <summary>
    /// Interface que filtra os documentos na propriedade Status
    /// 
    /// </summary>
    public interface IFiltroBoletoPorStatus : IFiltroBoleto
    {
        /// <summary>
        /// Status ids to accept, where any value in the list may match, kept apart from the
        /// situation ids.
        /// </summary>
        List<int> StatusIds { get; set; }
    }
}
