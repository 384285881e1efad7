/*
 * Adds a nullable Ocorrencia column of up to 100 characters to the Pagamento table using
 * Create.Column rather than Alter.Table, and Down deletes it.
 */
using FluentMigrator;
using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20231221085900, "Criação de Coluna Ocorrencia na Tabela de Pagamento")]
    public class _20231221085900_Criacao_Campo_Tabela_De_Pagamentos : Migration
    {
        private readonly string _nomeDaTabelaParametro = PrefixoDeTabela("Pagamento");

        public override void Up()
        {
            // Nullable, so existing Pagamento rows stay valid with no Ocorrencia value.
            Create.Column("Ocorrencia").OnTable(_nomeDaTabelaParametro).AsString(100).Nullable();

        }

        public override void Down()
        {
            Delete.Column("Ocorrencia").FromTable(_nomeDaTabelaParametro);
        }
    }
}
