/*
 * Builds a filter that keeps transfers whose Situacao code is in ListaDeSituacao.
 */
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasEntreConta;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasEntreConta.Filtros;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.Administracoes.TransferenciasEntreContas.Filtros
{
    public class FiltraTransferenciaEntreContaPorSituacao : IFiltraTransferenciaEntreContaPorSituacao
    {
        public FiltraTransferenciaEntreContaPorSituacao()
        {
            // Because the list starts empty, a filter left unset still returns an expression, and
            // that expression matches no transfer; it is not skipped the way a null one would be.
            ListaDeSituacao = new List<int>();
        }

        public List<int> ListaDeSituacao { get; set; }

        public Expression<Func<TransferenciaEntreConta, bool>>? ObterExpressaoLambdaParaFiltro()
        {
            return x => ListaDeSituacao.Contains(x.Situacao);
        }
    }
}
