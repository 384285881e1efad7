using System;
using System.Linq.Expressions;

namespace MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasEntreConta.Filtros
{
    /// <summary>
    /// Contrato generico de filtro de transferencia entra e conta
    /// </summary>
    public interface IFiltraTransferenciaEntreConta
    {
        /// <summary>
        /// Each implementation returns one predicate over TransferenciaEntreConta, so filters can
        /// be combined in ObterPor.
        /// </summary>
        Expression<Func<TransferenciaEntreConta, bool>> ObterExpressaoLambdaParaFiltro();
    }
}
