/*
 * Adds a nullable boolean column, CarregarJurosMultaDescontoDoDdaVinculoManual, to the
 * ContratoDePagamento table, and Down drops that same column, so the two steps mirror each other.
 */
using FluentMigrator;
using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20231205091246, "Criação de Campos[CarregarJurosMultaDescontoDoDdaVinculoManual] no Contrato de Pagamento")]
    public class _20231205091246_Criacao_Campo_ContratoDePagamento : Migration
    {
        private readonly string _nomeDaTabelaDeContratoDePagamento = PrefixoDeTabela("ContratoDePagamento");

        public override void Up()
        {
            // Because the column is nullable, existing rows simply get no value and no default has
            // to be supplied.
            Alter.Table(_nomeDaTabelaDeContratoDePagamento).AddColumn("CarregarJurosMultaDescontoDoDdaVinculoManual").AsBoolean().Nullable();

        }

        public override void Down()
        {
            Delete.Column("CarregarJurosMultaDescontoDoDdaVinculoManual").FromTable(_nomeDaTabelaDeContratoDePagamento);
        }
    }
}
