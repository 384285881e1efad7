using MeldeVel.Dominio.AdministracoesDeCredito.Scores;
using MeldeVel.Dominio.AdministracoesDeCredito.Scores.Filtros;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Infra.Tipos.Extensoes;
using LinqToDB.Mapping;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.AdministracoesDeCredito.Scores
{
    /// <summary>
    /// Repository for the credit scores consulted for partners; Codigo is the identity key the
    /// detail rows (activities, debts, contacts, …) point to through ScoreCodigo.
    /// </summary>
    public class TodosOsAdministracaoCreditoScore : Repositorio<AdministracaoCreditoScore>, ITodosOsAdministracaoCreditoScore
    {
        private readonly IBancoDeDadosAddon _bancoDeDadosAddon;

        public TodosOsAdministracaoCreditoScore(IControleDeTransacao controleDeTransacao, IBancoDeDadosAddon bancoDeDadosAddon) : base(controleDeTransacao)
        {
            _bancoDeDadosAddon = bancoDeDadosAddon;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
        }

        /// <summary>
        /// The filters are joined with AND; a filter that yields no expression is skipped, and with
        /// none left every score is returned.
        /// </summary>
        public List<AdministracaoCreditoScore> ObterPor(params IFiltroAdministracaoCreditoScore[] filtros)
        {
            Expression<Func<AdministracaoCreditoScore, bool>> expressao = null;
            foreach (var expressaoDoFiltro in filtros.Select(f => f.ObterExpressaoParaFiltro()).Where(e => e != null))
                expressao = expressao == null ? expressaoDoFiltro : expressao.CombinarComAClausulaAnd(expressaoDoFiltro);

            return ObterPor(_bancoDeDadosAddon.BancoDeDados, expressao);
        }

        public int Incluir(AdministracaoCreditoScore score)
        {
            return IncluirComIdentity(_bancoDeDadosAddon.BancoDeDados, score).To<int>();
        }

        public void Atualizar(List<AdministracaoCreditoScore> scores)
        {
            Atualizar(_bancoDeDadosAddon.BancoDeDados, scores.ToArray());
        }
    }
}
