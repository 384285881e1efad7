using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Dominio.Pagamentos.Contratos.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.Contratos.Filtros
{
    /// <summary>
    /// Matches contracts whose bank code is in CodigosBancos; an empty list matches none.
    /// </summary>
    public class FiltraContratoBancarioDePagamentoPorCodigosBancos : IFiltraContratoBancarioDePagamentoPorCodigosBancos
    {
        public List<string> CodigosBancos { get; set; }

        public Expression<Func<ContratoBancarioDePagamento, bool>> ObterExpressaoLambdaParaFiltro()
        {
            return c => CodigosBancos.Contains(c.CodigoDoBanco);
        }
    }
}
