/*
 * Repository for ExtratoProcessamentoLinha rows in the logged-in company's database. It reads
 * lines by their own ids, by account, or by one or several processing ids, with an optional
 * pre-posting restriction. It inserts, updates and removes lines through params arrays, and it
 * deletes every line of given processing runs by predicate. Each call forwards
 * _empresaLogada.CompanyDb to the inherited Repositorio helpers.
 */
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.ConciliacaoBancaria.Processamento;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB.Mapping;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.ConciliacaoBancaria.Processamentos
{
    public class TodosOsExtratoProcessamentoLinha : Repositorio<ExtratoProcessamentoLinha>,
        ITodosOsExtratoProcessamentoLinha
    {
        private readonly IEmpresaLogada _empresaLogada;

        public TodosOsExtratoProcessamentoLinha(IControleDeTransacao controleDeTransacao, IEmpresaLogada empresaLogada)
            : base(controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
        }

        /// <summary>
        /// No fluent mapping is added for this entity.
        /// </summary>
        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
        }

        public List<ExtratoProcessamentoLinha> ObterPor(int[] ids)
        {
            return ObterPor(_empresaLogada.CompanyDb, l => ids.Contains(l.Id));
        }

        public List<ExtratoProcessamentoLinha> ObterPorConta(string contaBancaria)
        {
            return ObterPor(_empresaLogada.CompanyDb, l => l.Conta == contaBancaria);
        }

        public List<ExtratoProcessamentoLinha> ObterTodosPor(int processamentoId)
        {
            return ObterPor(_empresaLogada.CompanyDb, l => l.ProcessamentoId == processamentoId);
        }

        /// <summary>
        /// With preLancamento false, the right side of the condition is always true and only the
        /// processing ids filter rows. With it true, lines also need PreLancamento above zero. For
        /// example, ids {4} with true keeps lines of run 4 whose PreLancamento is 1 or more.
        /// </summary>
        public List<ExtratoProcessamentoLinha> ObterTodosPor(int[] processamentoId, bool preLancamento = false)
        {
            return ObterPor(_empresaLogada.CompanyDb,
                l => processamentoId.Contains(l.ProcessamentoId) &&
                     (!preLancamento ||
                      l.PreLancamento > 0)
            );
        }

        /// <summary>
        /// params lets callers pass one line, several lines or an array to the same insert.
        /// </summary>
        public void Incluir(params ExtratoProcessamentoLinha[] linhas)
        {
            Incluir(_empresaLogada.CompanyDb, linhas);
        }

        public void Atualizar(params ExtratoProcessamentoLinha[] linhas)
        {
            Atualizar(_empresaLogada.CompanyDb, linhas);
        }

        public void Remover(params ExtratoProcessamentoLinha[] linhas)
        {
            Remover(_empresaLogada.CompanyDb, linhas);
        }

        public void RemoverTodos(int[] processamentoIds)
        {
            // Deletes by a predicate on ProcessamentoId rather than by entity. The caller only
            // needs the run ids, not the line objects.
            Remover(_empresaLogada.CompanyDb, s => processamentoIds.Contains(s.ProcessamentoId));
        }
    }
}
