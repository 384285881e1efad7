using System;
using System.Linq.Expressions;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Dominio.Pagamentos.Contratos.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.Contratos.Filtros
{
    /// <summary>
    /// Ativo true selects contracts not marked Inativo; false selects the inactive ones.
    /// </summary>
    public class FiltraContratoBancarioDePagamentoPorStatus : IFiltraContratoBancarioDePagamentoPorStatus
    {
        public bool Ativo { get; set; }

        public Expression<Func<ContratoBancarioDePagamento, bool>> ObterExpressaoLambdaParaFiltro()
        {
            return c => c.Inativo == !Ativo;
        }
    }
}
