/*
 * Builds a filter that keeps transfers whose Status code is in ListaDeStatus.
 */
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasEntreConta;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasEntreConta.Filtros;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.Administracoes.TransferenciasEntreContas.Filtros
{
    public class FiltraTransferenciaEntreContaPorStatus : IFiltraTransferenciaEntreContaPorStatus
    {
        public FiltraTransferenciaEntreContaPorStatus()
        {
            // Because the list starts empty, a filter left unset still returns an expression, and
            // that expression matches no transfer; it is not skipped the way a null one would be.
            ListaDeStatus = new List<int>();
        }

        public List<int> ListaDeStatus { get; set; }

        public Expression<Func<TransferenciaEntreConta, bool>>? ObterExpressaoLambdaParaFiltro()
        {
            return x => ListaDeStatus.Contains(x.Status);
        }
    }
}
