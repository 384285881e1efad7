/*
 * Adds a nullable integer column CorDoFundo to the VisaoFluxoAgrupamento table, and Down drops it.
 * No default is set, so existing rows hold null in the new column.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20220128095701, "Criação do Campo [CorDoFundo] na Tabela VisaoFluxoAgrupamento")]
    public class _20220128095701_Criacao_De_Campo_Na_Tabela_VisaoFluxoAgrupamento : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("VisaoFluxoAgrupamento");

        public override void Up()
            => this.Create.Column("CorDoFundo")
                    .OnTable(_nomeDaTabela)
                    .AsInt32()
                    .Nullable();

        public override void Down()
            => this.Delete.Column("CorDoFundo")
                    .FromTable(_nomeDaTabela);

    }
}
