/*
 * Repository for external accreditation records, mapping each column of the CredenciamentoExterno
 * table explicitly. The table name is resolved from the current environment when the repository is
 * built. Unlike the company repositories, every call uses the add-on database from
 * IBancoDeDadosAddon, and EmpresaId is an ordinary filter column.
 */
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.TipoDeAmbiente;
using MeldeVel.Dominio.CredenciamentosExterno;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB.Mapping;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CredenciamentosExterno
{
    public class TodosOsCredenciamentoExterno : Repositorio<CredenciamentoExterno>, ITodosOsCredenciamentoExterno
    {
        /// <summary>
        /// Holds the base name until the constructor replaces it with the environment-prefixed
        /// name.
        /// </summary>
        readonly string _nomeDaTabela = "CredenciamentoExterno";
        readonly IBancoDeDadosAddon _bancoDeDadosAddon;

        public TodosOsCredenciamentoExterno(IControleDeTransacao controleDeTransacao, IBancoDeDadosAddon bancoDeDadosAddon, ITipoDeAmbiente tipoDeAmbiente) : base(controleDeTransacao)
        {
            _bancoDeDadosAddon = bancoDeDadosAddon;
            // This has to run before any mapping, because DefinirExtrutura reads the replaced
            // name.
            this._nomeDaTabela = tipoDeAmbiente.ObterPrefixoDeTabelaCobranca(this._nomeDaTabela);
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            fluentMappingBuilder.
                Entity<CredenciamentoExterno>().HasTableName(_nomeDaTabela).
                Property(x => x.Codigo).HasColumnName("Codigo").IsPrimaryKey().IsIdentity().
                Property(x => x.IdExterno).HasColumnName("IdExterno").
                Property(x => x.CodigoParceiro).HasColumnName("CodigoParceiro").
                Property(x => x.NomeParceiro).HasColumnName("NomeParceiro").
                Property(x => x.ItemExterno).HasColumnName("ItemExterno").
                Property(x => x.EmpresaId).HasColumnName("EmpresaId");
        }

        public List<CredenciamentoExterno> ObterTodos()
        {
            return ObterTodos(_bancoDeDadosAddon.BancoDeDados);
        }

        public CredenciamentoExterno ObterPorId(int id)
        {
            return ObterSimplesPor(_bancoDeDadosAddon.BancoDeDados, x => x.Codigo == id);
        }

        public CredenciamentoExterno ObterPorIdExterno(string idExterno)
        {
            return ObterSimplesPor(_bancoDeDadosAddon.BancoDeDados, x => x.IdExterno == idExterno);
        }

        public List<CredenciamentoExterno> ObterTodosPor(int[] id)
        {
            // The query matches every record whose Codigo is in the given array. With LINQ to DB,
            // Contains on a local array turns into a SQL IN list.
            return ObterPor(_bancoDeDadosAddon.BancoDeDados, x => id.Contains(x.Codigo));
        }

        public void Incluir(List<CredenciamentoExterno> credenciamentoExterno)
        {
            // Insertion goes through IncluirBook, not Incluir, which sets it apart from the other
            // repositories in this document.
            IncluirBook(_bancoDeDadosAddon.BancoDeDados, credenciamentoExterno.ToArray());
        }

        public CredenciamentoExterno ObterPorParceiroItemExterno(string codigoParceiro, string itemExterno, int empresaId)
        {
            // A record is found by partner code, external item and company together. Two companies
            // can therefore hold the same partner/item pair.
            return ObterSimplesPor(_bancoDeDadosAddon.BancoDeDados, x => x.CodigoParceiro == codigoParceiro && x.ItemExterno == itemExterno && x.EmpresaId == empresaId);
        }
    }
}
