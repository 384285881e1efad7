/*
 * Adds two nullable string columns to ContratoDePagamento: DdaNrUltimoRegistroApi of up to 100
 * characters and DdaRefreshTokenApi of up to 4000. Down removes both.
 */
using FluentMigrator;
using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20231020092601, "Criacao dos Campos [DdaNrUltimoRegistroApi, DdaRefreshTokenApi] na Tabela ContratoDePagamento")]
    public class _20231020092601_Criacao_de_Campo_na_Tabela_ContratoDePagamento : Migration
    {
        /// <summary>
        /// The table name is built from the same literal as the earlier Dda migration on this
        /// table.
        /// </summary>
        private readonly string _nomeDaTabela = PrefixoDeTabela("ContratoDePagamento");

        public override void Up()
        {
            Create.Column("DdaNrUltimoRegistroApi").OnTable(_nomeDaTabela).AsString(100).Nullable();
            Create.Column("DdaRefreshTokenApi").OnTable(_nomeDaTabela).AsString(4000).Nullable();
        }

        public override void Down()
        {
            Delete.Column("DdaNrUltimoRegistroApi").FromTable(_nomeDaTabela);
            Delete.Column("DdaRefreshTokenApi").FromTable(_nomeDaTabela);
        }
    }
}
