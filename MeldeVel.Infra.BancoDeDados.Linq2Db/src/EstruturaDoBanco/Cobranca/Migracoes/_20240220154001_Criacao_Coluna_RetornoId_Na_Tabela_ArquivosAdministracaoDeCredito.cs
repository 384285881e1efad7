/*
 * Adds a nullable 32-bit integer column RetornoId to ArquivosAdministracaoDeCredito. Down removes
 * exactly that column, so running Up and then Down returns the table to its previous shape.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20240220154001, "Criação campo [RetornoId] na tabela de [ArquivosAdministracaoDeCredito]")]
    public class _20240220154001_Criacao_Coluna_RetornoId_Na_Tabela_ArquivosAdministracaoDeCredito : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDaCobranca("ArquivosAdministracaoDeCredito");

        public override void Up()
        {
            // Alter.Table().AddColumn produces the same result as the Create.Column form used in
            // the neighbouring migration. Because the column is nullable, the change works on a
            // table that already has rows.
            Alter
                .Table(_nomeDaTabela)
                .AddColumn("RetornoId")
                .AsInt32()
                .Nullable();
        }

        public override void Down()
        {
            Delete.Column("RetornoId").FromTable(_nomeDaTabela);
        }
    }
}
