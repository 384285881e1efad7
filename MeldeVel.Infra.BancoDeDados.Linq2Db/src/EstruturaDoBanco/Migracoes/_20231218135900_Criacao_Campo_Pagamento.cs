/*
 * Adds a nullable string column of up to 50 characters, IdentificadorTedJudicial, to the Pagamento
 * table, and Down removes it again.
 */
using FluentMigrator;
using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20231218135900, "Criação de Campo Identificador Ted Judicial na Tabela de Pagamento")]
    public class _20231218135900_Criacao_Campo_Pagamento : Migration
    {
        private readonly string _nomeDaTabela = PrefixoDeTabela("Pagamento");

        public override void Up()
        {
            // Being nullable, the column can be added to a table that already holds rows without
            // giving them values.
            Alter.Table(_nomeDaTabela).AddColumn("IdentificadorTedJudicial").AsString(50).Nullable();

        }

        public override void Down()
        {
            Delete.Column("IdentificadorTedJudicial").FromTable(_nomeDaTabela);
        }
    }
}
