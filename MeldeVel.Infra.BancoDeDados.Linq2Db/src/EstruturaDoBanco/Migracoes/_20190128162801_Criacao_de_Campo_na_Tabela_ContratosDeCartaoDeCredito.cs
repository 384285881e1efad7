/*
 * Adds a nullable boolean column ContasReceberAgrupado to the table named by
 * PrefixoDeTabela("ContratosDeCartaoDeCredito") on Up and removes it on Down.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20190128162801, "Criação do Campo [ContasReceberAgrupado] na Tabela ContratosDeCartaoDeCredito")]
    public class _20190128162801_Criacao_de_Campo_na_Tabela_ContratosDeCartaoDeCredito : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ContratosDeCartaoDeCredito");
        public override void Up()
        {
            // The column is nullable with no default, so existing rows hold NULL in it until they
            // are written.
            Create.Column("ContasReceberAgrupado").OnTable(_nomeDaTabela).AsBoolean().Nullable();
        }

        public override void Down()
        {
            Delete.Column("ContasReceberAgrupado").FromTable(_nomeDaTabela);
        }
    }
}
