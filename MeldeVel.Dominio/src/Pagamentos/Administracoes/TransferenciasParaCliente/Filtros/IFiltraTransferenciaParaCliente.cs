using System;
using System.Linq.Expressions;

namespace MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasParaCliente.Filtros
{
    /// <summary>
    /// Filtro generico de transferencia para cliente
    /// </summary>
    public interface IFiltraTransferenciaParaCliente
    {
        /// <summary>
        /// Each implementation returns one predicate over TransferenciaParaCliente, so filters can
        /// be combined in ObterPor.
        /// </summary>
        Expression<Func<TransferenciaParaCliente, bool>> ObterExpressaoLambdaParaFiltro();   
    }
}
