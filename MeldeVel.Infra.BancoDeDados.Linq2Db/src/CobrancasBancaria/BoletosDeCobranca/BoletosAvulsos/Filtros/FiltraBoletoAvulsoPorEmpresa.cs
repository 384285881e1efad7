/*
 * Builds a predicate that keeps only BoletoAvulso rows whose EmpresaId appears in the EmpresasId
 * list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.BoletosAvulsos;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.BoletosAvulsos.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.BoletosDeCobranca.BoletosAvulsos.Filtros
{
    public class FiltraBoletoAvulsoPorEmpresa : IFiltraBoletoAvulsoPorEmpresa
    {
        public List<int> EmpresasId { get; set; }
        public Expression<Func<BoletoAvulso, bool>> ObterExpressaoParaFiltro()
        {
            // EmpresasId is reached through this instance when the query is translated, so the
            // list must be assigned and filled by then.
            return (b) => EmpresasId.Contains(b.EmpresaId);
        }
    }
}
