/*
 * Adds a nullable Layout column of up to 50 characters to the prefixed OcorrenciasDeRetorno table,
 * and Down drops it again.
 */
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using FluentMigrator;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20170828142130, "Criação do Campo [Layout] na Tabela de OcorrenciasDeRetorno de Pagamento")]
    public class _20170828142130_Criacao_De_Campo_na_Tabela_OcorrenciasDeRetorno : Migration
    {
        /// <summary>
        /// Public and static, so the prefixed name is computed once per type; the next migration
        /// computes the same name for itself.
        /// </summary>
        public static readonly string NomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("OcorrenciasDeRetorno");

        public override void Up()
        {
            Create.Column("Layout").OnTable(NomeDaTabela).AsString(50).Nullable();
        }

        public override void Down()
        {
            Delete.Column("Layout").FromTable(NomeDaTabela);
        }
    }
}
