/*
 * Each filter subclass turns its own settable properties into an expression over
 * ImportacaoDeMovimentoDeCartao that a query can apply. The subclass here keeps records whose
 * TipoDeConciliacao, cast to the enum, appears in its Origem list.
 */
using MeldeVel.Dominio.ConciliacaoDeCartao.ImportacaoMovimentoCartao.Filtro;
using MeldeVel.Dominio.Filtros;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;


namespace MeldeVel.Infra.BancoDeDados.Linq2Db.ConciliacaoDeCartao.ImportacaoMovimentoCartao.Filtros
{
    public abstract class FiltraImportacaoDeMovimentoDeCartao : IFiltraImportacaoDeMovimentoDeCartao
    {
        public abstract Expression<Func<Dominio.ConciliacaoDeCartao.ImportacaoMovimentoCartao.ImportacaoDeMovimentoDeCartao, bool>> ObterExpressaoLambdaParaFiltro();
    }


    public class FiltraImportacaoDeMovimentoDeCartaoPorOrigem : FiltraImportacaoDeMovimentoDeCartao, IFiltraImportacaoDeMovimentoDeCartaoPorOrigem
    {

        public List<TipoDeConciliacao> Origem { get; set; }
        public FiltraImportacaoDeMovimentoDeCartaoPorOrigem()
        {
            // Origem starts empty, so unless origins are added the expression matches no records.
            Origem = new List<TipoDeConciliacao>();

        }

        public override Expression<Func<Dominio.ConciliacaoDeCartao.ImportacaoMovimentoCartao.ImportacaoDeMovimentoDeCartao, bool>> ObterExpressaoLambdaParaFiltro()
        {
            return s => Origem.Contains((TipoDeConciliacao)s.TipoDeConciliacao);
        }
    }
}
