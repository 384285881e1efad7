/*
 * Stores the description and value pairs attached to a bank contract, read and removed by contract
 * code and written in batches. Each method takes the connection from the injected
 * IBancoDeDadosAddon and delegates to the inherited Repositorio helpers. The table name it maps is
 * adjusted in the constructor by the environment object.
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
    public class TodosOsContratoBancarioCampoCustomizado : Repositorio<ContratoBancarioCampoCustomizado>,
        ITodosOsContratoBancarioCampoCustomizado
    {
        private readonly IBancoDeDadosAddon _bancoDeDadosAddon;
        /// <summary>
        /// Replaced in the constructor by the result of ObterPrefixoDeTabelaCobranca; that result
        /// is the table the mapping targets.
        /// </summary>
        private readonly string _nomeDaTabela = "ContractBankData";

        public TodosOsContratoBancarioCampoCustomizado(IControleDeTransacao controleDeTransacao,
            IBancoDeDadosAddon bancoDeDadosAddon, ITipoDeAmbiente tipoDeAmbiente) : base(controleDeTransacao)
        {
            _bancoDeDadosAddon = bancoDeDadosAddon;
            _nomeDaTabela = tipoDeAmbiente.ObterPrefixoDeTabelaCobranca(_nomeDaTabela);
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            // Maps the four properties to English column names. Codigo is the identity primary
            // key, so new rows get their value from the database.
            fluentMappingBuilder.Entity<ContratoBancarioCampoCustomizado>()
                .HasTableName(_nomeDaTabela)
                .Property(c => c.Codigo).HasColumnName("ID")
                .IsPrimaryKey()
                .IsIdentity()
                .Property(c => c.ContratoCodigo).HasColumnName("ContractBank")
                .Property(c => c.Descricao).HasColumnName("Description")
                .Property(c => c.Valor).HasColumnName("Value");
        }

        public List<ContratoBancarioCampoCustomizado> ObterTodosPor(int contratoCodigo)
        {
            return ObterPor(_bancoDeDadosAddon.BancoDeDados, c => c.ContratoCodigo == contratoCodigo);
        }

        /// <summary>
        /// Converts the list to an array for the base helper; a null list fails at ToArray.
        /// </summary>
        public void Incluir(List<ContratoBancarioCampoCustomizado> contratoBancarioCampos)
        {
            IncluirBook(_bancoDeDadosAddon.BancoDeDados, contratoBancarioCampos.ToArray());
        }

        public void Atualizar(List<ContratoBancarioCampoCustomizado> contratoBancarioCampos)
        {
            Atualizar(_bancoDeDadosAddon.BancoDeDados, contratoBancarioCampos.ToArray());
        }

        public void Remover(List<ContratoBancarioCampoCustomizado> contratoBancarioCampos)
        {
            Remover(_bancoDeDadosAddon.BancoDeDados, contratoBancarioCampos.ToArray());
        }

        /// <summary>
        /// Removes every custom field of the contract with one DELETE statement built from the
        /// filter, without loading rows first; the null return only satisfies the helper's
        /// delegate.
        /// </summary>
        public void Remover(int contratoId)
        {
            ExecutarComBancoETabela<ContratoBancarioCampoCustomizado>(_bancoDeDadosAddon.BancoDeDados,
                (db, tabela) =>
                {
                    tabela.Where(t => t.ContratoCodigo == contratoId).Delete();
                    return null;
                });
        }
    }
}
