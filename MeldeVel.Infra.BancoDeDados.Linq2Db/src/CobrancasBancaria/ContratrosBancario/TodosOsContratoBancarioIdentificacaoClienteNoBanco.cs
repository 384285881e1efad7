/*
 * Stores and reads the link between a bank contract and a customer's codes, both in the company
 * and at the bank, through LINQ to DB. The constructor works out the table name for the current
 * environment, and DefinirExtrutura maps the entity's properties to that table's columns. Each
 * query or write method passes the shared database from IBancoDeDadosAddon to an inherited
 * Repositorio helper, along with a predicate or an entity array. Lookups go by Id, by contract
 * plus the bank or company customer code, or by contract for all of its rows. Removal goes by
 * entities or by a set of contract ids.
 */
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.TipoDeAmbiente;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB.Mapping;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.ContratrosBancario
{
    public class TodosOsContratoBancarioIdentificacaoClienteNoBanco :
        Repositorio<ContratoBancarioIdentificacaoClienteNoBanco>,
        ITodosOsContratoBancarioIdentificacaoClienteNoBanco
    {
        private readonly IBancoDeDadosAddon _bancoDeDadosAddon;
        /// <summary>
        /// Base table name, set here before the constructor body runs; the constructor then
        /// replaces it with the environment-specific name from ObterPrefixoDeTabelaCobranca.
        /// </summary>
        private readonly string _nomeDaTabela = "ContractBankCustomerIdBank";

        public TodosOsContratoBancarioIdentificacaoClienteNoBanco(IControleDeTransacao controleDeTransacao,
            IBancoDeDadosAddon bancoDeDadosAddon, ITipoDeAmbiente tipoDeAmbiente): base(controleDeTransacao)
        {
            _bancoDeDadosAddon = bancoDeDadosAddon;
            _nomeDaTabela = tipoDeAmbiente.ObterPrefixoDeTabelaCobranca(_nomeDaTabela);
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            // The mapping reads _nomeDaTabela, so the table used is whatever name the field holds
            // when this runs.
            fluentMappingBuilder.Entity<ContratoBancarioIdentificacaoClienteNoBanco>()
                .HasTableName(_nomeDaTabela)
                .Ignore(p => p.BoletoId)
                .Property(p => p.Id).IsPrimaryKey().IsIdentity()
                .Property(p => p.ContratoId).HasColumnName("ContractBank")
                .Property(p => p.ParceiroCodigo).HasColumnName("CardCode")
                .Property(p => p.NomeDoCliente).HasColumnName("CardName")
                .Property(p => p.Uf).HasColumnName("Uf")
                .Property(p => p.ClienteNaEmpresa).HasColumnName("CustomerIdEmp")
                .Property(p => p.ClienteNoBanco).HasColumnName("CustomerIdBank")
                .Property(p => p.DataDeInclusao).HasColumnName("DateOfInclusion")
                .Property(p => p.Excluido).HasColumnName("Excluded")
                .Property(p => p.DataDeExclusao).HasColumnName("DateOfExclusion");
        }

        public ContratoBancarioIdentificacaoClienteNoBanco ObterPor(int id)
        {
            return ObterSimplesPor(_bancoDeDadosAddon.BancoDeDados, s => s.Id == id);
        }

        /// <summary>
        /// Both conditions must hold, so a bank customer code that exists only under another
        /// contract gives no match.
        /// </summary>
        public ContratoBancarioIdentificacaoClienteNoBanco ObterPor(int contratoId, string clientNoBanco)
        {
            return ObterSimplesPor(_bancoDeDadosAddon.BancoDeDados,
                s => s.ContratoId == contratoId && s.ClienteNoBanco == clientNoBanco);
        }

        /// <summary>
        /// Same lookup as the one above, but by the company-side customer code stored in
        /// CustomerIdEmp.
        /// </summary>
        public ContratoBancarioIdentificacaoClienteNoBanco ObterPorCodigoNaEmpresa(int contratoId, string clientNaEmpresa)
        {
            return ObterSimplesPor(_bancoDeDadosAddon.BancoDeDados,
                s => s.ContratoId == contratoId && s.ClienteNaEmpresa == clientNaEmpresa);
        }

        /// <summary>
        /// Returns every row for the contract through the list-returning base ObterPor, unlike the
        /// single-result ObterSimplesPor used above.
        /// </summary>
        public List<ContratoBancarioIdentificacaoClienteNoBanco> ObterTodosPor(int contratoId)
        {
            return ObterPor(_bancoDeDadosAddon.BancoDeDados, s => s.ContratoId == contratoId);
        }


        public void Incluir(ContratoBancarioIdentificacaoClienteNoBanco[] clientes)
        {
            Incluir(_bancoDeDadosAddon.BancoDeDados, clientes);
        }

        public void Atualizar(ContratoBancarioIdentificacaoClienteNoBanco[] clientes)
        {
            Atualizar(_bancoDeDadosAddon.BancoDeDados, clientes);
        }

        public void Remover(ContratoBancarioIdentificacaoClienteNoBanco[] clientes)
        {
            Remover(_bancoDeDadosAddon.BancoDeDados, clientes);
        }

        /// <summary>
        /// Deletes by predicate instead of by entity. LINQ to DB turns contratosIds.Contains into
        /// an IN condition on ContractBank, so one call removes all rows of every listed contract.
        /// </summary>
        public void Remover(int[] contratosIds)
        {
            Remover(_bancoDeDadosAddon.BancoDeDados, s => contratosIds.Contains(s.ContratoId));
        }
    }
}
