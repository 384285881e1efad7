/*
 * Adds the nullable integer column DiasIntervaloParcela to the prefixed Renegociacao table and
 * removes it on rollback.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20210701173820, "Criação campos [DiasIntervaloParcela] na tabela de [Renegociacao]")]
    public class _20210701173820_Criacao_Campo_Na_Tabela_De_Renegociacao : Migration
    {
        public readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDaCobranca("Renegociacao");

        public override void Up()
        {
            // Inserts that omit this column get 30, and Nullable() still lets a row hold an
            // explicit null.
            Alter.Table(_nomeDaTabela)
                .AddColumn("DiasIntervaloParcela").AsInt32().Nullable().WithDefaultValue(30);
        }

        public override void Down()
        {
            Delete.Column("DiasIntervaloParcela").FromTable(_nomeDaTabela);
        }
    }
}
