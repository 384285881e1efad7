/*
 * Adds a nullable boolean column ProcessaRetornoPeloServico to the prefixed ContratoDePagamento
 * table and drops it on rollback.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20180201163818, "Criacao do Campo [ProcessaRetornoPeloServico] na TabelaContratoDePagamento")]

    public class _20180201163818_Criacao_de_Campo_na_Tabela_ContratoDePagamento : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ContratoDePagamento");

        public override void Up()
        {
            Alter.Table(_nomeDaTabela)
                 .AddColumn("ProcessaRetornoPeloServico").AsBoolean().Nullable();
        }

        public override void Down()
        {
            Delete.Column("ProcessaRetornoPeloServico").FromTable(_nomeDaTabela);
        }
    }
}
