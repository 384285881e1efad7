/*
 * Holds a bank account value but produces no predicate from it.
 */
using System;
using System.Linq.Expressions;
using MeldeVel.Dominio.ConciliacaoBancaria.Processamento;
using MeldeVel.Dominio.ConciliacaoBancaria.Processamento.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.ConciliacaoBancaria.Processamentos.Filtros
{
    public class FiltraExtratoProcessamentoPorContaBancaria : IFiltraExtratoProcessamentoPorContaBancaria
    {
        public Expression<Func<ExtratoProcessamento, bool>> ObterExpressaoLambdaParaFiltro()
        {
            // Returns null whatever ContaBancaria contains. This is the same value the date
            // filters return when they have no bounds.
            return null;
        }

        public string ContaBancaria { get; set; }
    }
}
