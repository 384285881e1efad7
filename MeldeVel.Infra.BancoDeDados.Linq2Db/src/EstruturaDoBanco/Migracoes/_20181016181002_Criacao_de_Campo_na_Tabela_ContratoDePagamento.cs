/*
 * Adds a nullable integer ItemDeFormularioPadrao column to ContratoDePagamento, and Down drops it.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20181016181002L, "Criacao de Campo na Tabela ContratoDePagamento")]
    public class _20181016181002_Criacao_de_Campo_na_Tabela_ContratoDePagamento : Migration
    {
        public override void Up()
        {
            // No default is set, so every existing contract has NULL in this column until it is
            // filled in.
            Create.Column("ItemDeFormularioPadrao")
                       .OnTable(_nomeDaTabela)
                       .AsInt32()
                       .Nullable();
        }

        public override void Down()
        {
            Delete.Column("ItemDeFormularioPadrao").FromTable(_nomeDaTabela);
        }

        /// <summary>
        /// The name is resolved through PrefixoDeTabela, like the other ContratoDePagamento
        /// migrations.
        /// </summary>
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ContratoDePagamento");
    }
}
