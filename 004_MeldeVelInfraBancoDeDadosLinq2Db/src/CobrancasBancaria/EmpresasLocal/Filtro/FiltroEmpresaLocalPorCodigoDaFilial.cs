using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.Empresa.Filtro;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.EmpresasLocal.Filtro
{
    public class FiltroEmpresaLocalPorCodigoDaFilial :IFiltroEmpresaLocalPorCodigoDaFilial
    {
        public Expression<Func<EmpresaLocal, bool>> ObterExpressaoLambdaParaFiltro()
        {
            // A null CodigoDaFilial is compared as 0, so putting 0 in the list also matches
            // records with no branch. CodigosDeFilial has no default value.
            return s => CodigosDeFilial.Contains(s.CodigoDaFilial == null ? 0 : s.CodigoDaFilial.Value);
        }

        public List<int> CodigosDeFilial { get; set; }
    }
}
