/*
 * Reads and writes EmpresaEmailPorProjeto rows through the generic Repositorio base, always
 * against the database named by the injected IBancoDeDadosAddon. Each public method forwards to a
 * base operation, and the two filtered reads add a predicate. The company database string that
 * callers pass is compared with the BancoDeDadosDaEmpresa column; it does not choose which
 * connection is used.
 */
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.ImportacoesBoletos;
using LinqToDB;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.EmpresasLocal
{
    public class TodasAsEmpresaEmailPorProjeto : Repositorio<EmpresaEmailPorProjeto>, ITodasAsEmpresaEmailPorProjeto
    {
        private readonly IBancoDeDadosAddon _bancoDeDadosAddon;

        public TodasAsEmpresaEmailPorProjeto(IControleDeTransacao controleDeTransacao, IBancoDeDadosAddon bancoDeDadosAddon) :
            base(controleDeTransacao)
        {
            _bancoDeDadosAddon = bancoDeDadosAddon;
        }

        /// <summary>
        /// Adds no fluent mapping for this entity.
        /// </summary>
        protected override void DefinirExtrutura(LinqToDB.Mapping.FluentMappingBuilder fluentMappingBuilder)
        {
        }
        
        public List<EmpresaEmailPorProjeto> ObterPor(string bancoDeDados, List<string> projetos)
        {
            // Both conditions must hold: a row for company database X and project P comes back
            // only when P is in projetos, so an empty projetos list returns no rows.
            return base.ObterPor(_bancoDeDadosAddon.BancoDeDados, p => p.BancoDeDadosDaEmpresa == bancoDeDados && projetos.Contains(p.Projeto));
        }

        public List<EmpresaEmailPorProjeto> ObterTodos()
        {
            // Passes a null predicate, unlike ObterTodosPor, which narrows the rows by company
            // database.
            return base.ObterPor(_bancoDeDadosAddon.BancoDeDados, null);
        }

        public void Incluir(EmpresaEmailPorProjeto[] emailsPorProjeto)
        {
            base.Incluir(_bancoDeDadosAddon.BancoDeDados, emailsPorProjeto);
        }

        public void Atualizar(EmpresaEmailPorProjeto[] emailsPorProjeto)
        {
            base.Atualizar(_bancoDeDadosAddon.BancoDeDados, emailsPorProjeto);
        }

        public void Remover(EmpresaEmailPorProjeto[] emailsPorProjeto)
        {
            base.Remover(_bancoDeDadosAddon.BancoDeDados, emailsPorProjeto);
        }

        public List<EmpresaEmailPorProjeto> ObterTodosPor(string empresaBancoDados)
        {
            return base.ObterPor(_bancoDeDadosAddon.BancoDeDados, s => s.BancoDeDadosDaEmpresa == empresaBancoDados);
        }
    }
}
