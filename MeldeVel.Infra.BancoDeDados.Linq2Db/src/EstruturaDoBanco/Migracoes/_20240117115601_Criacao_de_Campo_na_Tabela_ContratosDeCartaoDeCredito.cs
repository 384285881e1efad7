/*
 * Adds the integer column OrigemNumeroDoComprovante to ContratosDeCartaoDeCredito in Up and drops
 * it in Down.
 */
using FluentMigrator;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20240117115601, "Criação do Campo [OrigemNumeroDoComprovante] na Tabela ContratosDeCartaoDeCredito")]
    public class _20240117115601_Criacao_de_Campo_na_Tabela_ContratosDeCartaoDeCredito : Migration
    {
        private readonly string _nomeDaTabela =
            BancoDeDados.ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ContratosDeCartaoDeCredito");

        public override void Up()
        {
            Create
                .Column("OrigemNumeroDoComprovante")
                .OnTable(_nomeDaTabela)
                .AsInt32()
                .WithDefaultValue(0m)
                .Nullable();
        }

        public override void Down()
        {
            Delete
                .Column("OrigemNumeroDoComprovante")
                .FromTable(_nomeDaTabela);
        }
    }
}
