/*
 * Builds a Linq2Db filter expression that keeps payments whose CodigoBarras equals CodigoDeBarras.
 * The lambda reads the property when the query is evaluated, so changes made after this call still
 * apply.
 */
using System;
using System.Linq.Expressions;
using MeldeVel.Dominio.Pagamentos.Administracoes;
using MeldeVel.Dominio.Pagamentos.Administracoes.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.Administracoes.Filtros
{
    public class FiltroPagamentoPorCodigoDeBarras : IFiltroPagamentoPorCodigoDeBarras
    {
        public Expression<Func<Pagamento, bool>> ObterExpressaoLambdaParaFiltro()
        {
            return b => b.CodigoBarras == CodigoDeBarras;
        }

        public string CodigoDeBarras { get; set; }
    }
}
