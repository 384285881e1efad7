/*
 * Stores the remittance actions configured for a bank contract, with lookup by action or by
 * contract, batch insert, update and removal. Each method reads the connection from the injected
 * IBancoDeDadosAddon at call time and passes it, with a filter or an array of entities, to the
 * inherited Repositorio helpers. The table name computed in the constructor is the one the fluent
 * mapping registers.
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
    public class TodosOsContratoBancarioAcoesDaRemessa : Repositorio<ContratoBancarioAcoesDaRemessa>, ITodosOsContratoBancarioAcoesDaRemessa
    {
        private readonly IBancoDeDadosAddon _bancoDeDadosAddon;
        /// <summary>
        /// Starts as the bare table name; the constructor replaces it with what
        /// ObterPrefixoDeTabelaCobranca returns, and HasTableName uses that value.
        /// </summary>
        private readonly string _nomeDaTabela = "ContractBankRemittanceAction";

        public TodosOsContratoBancarioAcoesDaRemessa(IControleDeTransacao controleDeTransacao,
            IBancoDeDadosAddon bancoDeDadosAddon, ITipoDeAmbiente tipoDeAmbiente) : base(controleDeTransacao)
        {
            _bancoDeDadosAddon = bancoDeDadosAddon;
            _nomeDaTabela = tipoDeAmbiente.ObterPrefixoDeTabelaCobranca(_nomeDaTabela);
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            // Column names differ from the property names, so each persisted property is listed.
            // OcorrrenciaNome is ignored and is neither read nor written. Codigo is an identity
            // key, so its value comes from the database on insert.
            fluentMappingBuilder.Entity<ContratoBancarioAcoesDaRemessa>()
                .HasTableName(_nomeDaTabela)
                .Ignore(r => r.OcorrrenciaNome)
                .Property(r => r.Codigo).HasColumnName("ID")
                .IsPrimaryKey()
                .IsIdentity()
                .Property(r => r.ContratoCodigo).HasColumnName("ContractBankID")

                .Property(r => r.OcorrenciaCodigo).HasColumnName("Code")
                .Property(r => r.Status).HasColumnName("Status")
                .Property(r => r.AlteraVencimento).HasColumnName("DueDateCommand")
                .Property(r => r.AlteraCampo).HasColumnName("ChangeFieldCommand")
                .Property(r => r.AlteraDesconto).HasColumnName("DiscountComissionCommand")
                .Property(r => r.AlteraAbatimento).HasColumnName("AbatementChange")
                .Property(r => r.ProcessamentoAutomatico).HasColumnName("ProcessamentoAutomatico")
                .Property(r => r.InclusaoDeProtestoNegativacao).HasColumnName("InclusaoDeProtestoNegativacao");
        }

        /// <summary>
        /// The filter is on the primary key, so at most one row can match.
        /// </summary>
        public ContratoBancarioAcoesDaRemessa ObterPor(int codigo)
        {
            return ObterSimplesPor(_bancoDeDadosAddon.BancoDeDados, r => r.Codigo == codigo);
        }

        public List<ContratoBancarioAcoesDaRemessa> ObterPorContratoCodigo(int contratoCodigo)
        {
            return ObterPor(_bancoDeDadosAddon.BancoDeDados, r => r.ContratoCodigo == contratoCodigo);
        }

        /// <summary>
        /// The list is copied to an array for the base helper, so a null list fails at ToArray
        /// before any database call.
        /// </summary>
        public void Incluir(List<ContratoBancarioAcoesDaRemessa> acoesDaRemessa)
        {
            IncluirBook(_bancoDeDadosAddon.BancoDeDados, acoesDaRemessa.ToArray());
        }

        public void Atualizar(List<ContratoBancarioAcoesDaRemessa> acoesDaRemessa)
        {
            Atualizar(_bancoDeDadosAddon.BancoDeDados, acoesDaRemessa.ToArray());
        }

        public void Remover(List<ContratoBancarioAcoesDaRemessa> acoesDaRemessa)
        {
            Remover(_bancoDeDadosAddon.BancoDeDados, acoesDaRemessa.ToArray());
        }

        /// <summary>
        /// LinqToDB turns this Where plus Delete into one DELETE statement without loading the
        /// rows, so a contract with no actions deletes nothing. The lambda returns null only
        /// because the helper expects a result, which is discarded here.
        /// </summary>
        public void Remover(int contratoId)
        {
            ExecutarComBancoETabela<ContratoBancarioAcoesDaRemessa>(_bancoDeDadosAddon.BancoDeDados,
                (db, tabela) =>
                {
                    tabela.Where(t => t.ContratoCodigo == contratoId).Delete();
                    return null;
                });
        }
    }
}
