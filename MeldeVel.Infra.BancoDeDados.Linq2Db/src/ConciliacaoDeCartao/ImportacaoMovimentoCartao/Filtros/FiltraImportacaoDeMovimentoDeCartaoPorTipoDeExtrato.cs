/*
 * Filters card movement imports by exact equality between LayoutDoArquivo and
 * CodigoDoTipoDeExtrato.
 */
using MeldeVel.Dominio.ConciliacaoDeCartao.ImportacaoMovimentoCartao.Filtro;
using MeldeVel.Dominio.Filtros;
using System;

using System.Linq.Expressions;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.ConciliacaoDeCartao.ImportacaoMovimentoCartao.Filtros
{
    public class FiltraImportacaoDeMovimentoDeCartaoPorTipoDeExtrato : FiltraImportacaoDeMovimentoDeCartao, IFiltraImportacaoDeMovimentoDeCartaoPorTipoDeExtrato
    {

        public string CodigoDoTipoDeExtrato { get; set; }

        public override Expression<Func<Dominio.ConciliacaoDeCartao.ImportacaoMovimentoCartao.ImportacaoDeMovimentoDeCartao, bool>> ObterExpressaoLambdaParaFiltro()
        {
            // The property is read through the captured instance when the expression is evaluated,
            // so setting it after this call still affects the comparison.
            return c => c.LayoutDoArquivo == CodigoDoTipoDeExtrato;
        }
    }
}
