/*
 * Adds a nullable 100-character CodigoExterno column to the prefixed BandeirasDaOperadora table;
 * Down removes that column and any data it holds.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20201002191401, "Criação da Tabela [CodigoExterno] na Tabela BandeirasDaOperadora")]
    public class _20201002191401_Criacao_de_Campo_na_Tabela_BandeirasDaOperadora : FluentMigrator.Migration
    {
        private readonly string _nomeDaTabelDebandeirasDaOperadora = "BandeirasDaOperadora".PrefixoDeTabela();


        public override void Up()
        {
            // Same column definition as on OperadorasDeCartao, so both tables hold external codes
            // of equal length.
            Create.Column("CodigoExterno").OnTable(_nomeDaTabelDebandeirasDaOperadora).AsString(100).Nullable();
        }


        public override void Down()
        {
            Delete.Column("CodigoExterno")
                .FromTable(_nomeDaTabelDebandeirasDaOperadora);
        }
    }
}
