/*
 * Creates the FilialDoContrato table, which ties a contract code to a branch id and name, and
 * drops the whole table on rollback.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    /// <summary>
    /// Criação da Tabela FilialDoContrato.
    /// A Mesma representa as filiais que um contrato pode ter.
    /// </summary>
    [Migration(20180430090521, "Criação da Tabela FilialDoContrato")]
    public class _20180430090521_Criacao_da_Tabela_FilialDoContrato : Migration
    {
        public override void Up()
        {
            // Constraint names derive from the table name: for a resolved name T the key is
            // "PK_T_Id" and the index "Idx_T_ContratoCodigo", which speeds lookups of the branches
            // of one contract; Id is filled by the database.
            Create.Table(_nomeDaTabela)
                .WithColumn("Id").AsInt32().PrimaryKey("PK_" + _nomeDaTabela + "_Id").Identity()
                .WithColumn("ContratoCodigo").AsInt32().Indexed("Idx_" + _nomeDaTabela + "_ContratoCodigo").Nullable()
                .WithColumn("FilialId").AsInt32().Nullable()
                .WithColumn("FilialNome").AsString(100).Nullable();
        }

        public override void Down()
        {
            Delete.Table(_nomeDaTabela);
        }

        #region[Atribuos]
        /// <summary>
        /// Nome da Tabela FilialDoContrato
        /// </summary>
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("FilialDoContrato");

        #endregion
    }
}
