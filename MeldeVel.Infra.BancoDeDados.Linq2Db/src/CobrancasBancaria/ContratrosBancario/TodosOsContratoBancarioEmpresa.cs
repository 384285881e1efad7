/*
 * Reads and writes the links between bank contracts and companies, queried by contract, by
 * contract plus company, or by company plus payment method. Unlike the two repositories above, it
 * takes no environment object, so no table prefix is computed here, and its DefinirExtrutura adds
 * nothing to the fluent builder. Each call takes the connection from the injected
 * IBancoDeDadosAddon when it runs.
 */
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.TipoDeAmbiente;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB;
using LinqToDB.Mapping;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.ContratrosBancario
{
    public class TodosOsContratoBancarioEmpresa : Repositorio<ContratoBancarioEmpresa>,
        ITodosOsContratoBancarioEmpresa
    {
        private readonly IBancoDeDadosAddon _bancoDeDadosAddon;

        public TodosOsContratoBancarioEmpresa(IControleDeTransacao controleDeTransacao,
            IBancoDeDadosAddon bancoDeDadosAddon) : base(controleDeTransacao)
        {
            _bancoDeDadosAddon = bancoDeDadosAddon;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
        }

        public List<ContratoBancarioEmpresa> ObterTodosPor(int contratoCodigo)
        {
            return ObterPor(_bancoDeDadosAddon.BancoDeDados, p => p.ContratoCodigo == contratoCodigo);
        }

        /// <summary>
        /// Both codes must match, and ObterSimplesPor returns a single entity rather than a list.
        /// </summary>
        public ContratoBancarioEmpresa ObterPor(int contratoCodigo, int empresaCodigo)
        {
            return ObterSimplesPor(_bancoDeDadosAddon.BancoDeDados, p =>
                p.ContratoCodigo == contratoCodigo &&
                p.EmpresaCodigo == empresaCodigo);
        }

        /// <summary>
        /// The list is copied to an array for the base helper, so a null list fails at ToArray.
        /// </summary>
        public void Incluir(List<ContratoBancarioEmpresa> contratoBancarioEmpresas)
        {
            IncluirBook(_bancoDeDadosAddon.BancoDeDados, contratoBancarioEmpresas.ToArray());
        }

        public void Atualizar(List<ContratoBancarioEmpresa> contratoBancarioEmpresas)
        {
            Atualizar(_bancoDeDadosAddon.BancoDeDados, contratoBancarioEmpresas.ToArray());
        }

        public void Remover(List<ContratoBancarioEmpresa> contratoBancarioEmpresas)
        {
            Remover(_bancoDeDadosAddon.BancoDeDados, contratoBancarioEmpresas.ToArray());
        }

        /// <summary>
        /// Deletes every company link of the contract in one DELETE statement; the null return only
        /// satisfies the helper's delegate.
        /// </summary>
        public void Remover(int contratoId)
        {
            ExecutarComBancoETabela<ContratoBancarioEmpresa>(_bancoDeDadosAddon.BancoDeDados,
                (db, tabela) =>
                {
                    tabela.Where(t => t.ContratoCodigo == contratoId).Delete();
                    return null;
                });
        }

        /// <summary>
        /// This overload looks up by company instead of contract; the link must match both the
        /// company code and the payment method code.
        /// </summary>
        public List<ContratoBancarioEmpresa> ObterTodosPor(int empresaId, string formaDePagamento)
        {
            return ObterPor(_bancoDeDadosAddon.BancoDeDados,
                c => c.EmpresaCodigo == empresaId && c.FormaDePagamentoCodigo == formaDePagamento);
        }
    }
}
