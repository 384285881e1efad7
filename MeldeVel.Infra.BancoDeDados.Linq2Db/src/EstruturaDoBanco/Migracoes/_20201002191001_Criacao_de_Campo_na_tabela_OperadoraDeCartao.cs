/*
 * Adds a nullable 100-character CodigoExterno column to the prefixed OperadorasDeCartao table;
 * Down drops that column along with any values stored in it.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20201002191001, "Criação de Campos [CodigoExterno] na Tabela OperadoraDeCartao")]
    public class _20201002191001_Criacao_de_Campo_na_tabela_OperadoraDeCartao : FluentMigrator.Migration
    {
        private readonly string _nomeDaTabelaOperadoraDeCartao = "OperadorasDeCartao".PrefixoDeTabela();

        public override void Up()
        {
            // Nullable, so existing rows need no value when the column is added.
            Create.Column("CodigoExterno").OnTable(_nomeDaTabelaOperadoraDeCartao).AsString(100).Nullable();
        }


        public override void Down()
        {
            Delete.Column("CodigoExterno")
                .FromTable(_nomeDaTabelaOperadoraDeCartao);
        }
    }
}
