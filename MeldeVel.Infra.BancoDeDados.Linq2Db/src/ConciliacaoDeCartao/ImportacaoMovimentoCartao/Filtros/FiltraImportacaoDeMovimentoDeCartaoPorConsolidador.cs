/*
 * Filters card movement imports by exact equality between ConsolidadorCodigo and
 * CodigoDoConsolidador.
 */
using MeldeVel.Dominio.ConciliacaoDeCartao.ImportacaoMovimentoCartao.Filtro;
using MeldeVel.Dominio.Filtros;
using System;

using System.Linq.Expressions;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.ConciliacaoDeCartao.ImportacaoMovimentoCartao.Filtros
{
    public class FiltraImportacaoDeMovimentoDeCartaoPorConsolidador : FiltraImportacaoDeMovimentoDeCartao, IFiltraImportacaoDeMovimentoDeCartaoPorConsolidador
    {

        public string CodigoDoConsolidador { get; set; }

        public override Expression<Func<Dominio.ConciliacaoDeCartao.ImportacaoMovimentoCartao.ImportacaoDeMovimentoDeCartao, bool>> ObterExpressaoLambdaParaFiltro()
        {
            // The lambda captures the instance rather than a copy of the code, so the property's
            // value at the time the expression is evaluated is the one compared.
            return c => c.ConsolidadorCodigo == CodigoDoConsolidador;
        }
    }
}
