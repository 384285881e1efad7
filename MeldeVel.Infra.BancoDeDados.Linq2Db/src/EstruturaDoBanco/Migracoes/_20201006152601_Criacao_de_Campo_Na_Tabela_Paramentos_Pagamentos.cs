/*
 * Adds a nullable boolean column, UtilizarNomeDaFilial, to the prefixed Parametro table on Up and
 * drops it on Down.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using System;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20201006152601, "Criação de campo [UtilizarNomeDaFilial] na Tabela [Parametro] Modulo De Pagamentos")]
    public class _20201006152601_Criacao_de_Campo_Na_Tabela_Paramentos_Pagamentos : Migration
    {
        private readonly string _nomeDaTabelaParametro = "Parametro".PrefixoDeTabela();

        public override void Up()
        {
            // No default value is set, so existing rows hold null in this column.
            Create.Column("UtilizarNomeDaFilial").OnTable(this._nomeDaTabelaParametro).AsBoolean().Nullable();
        }

        public override void Down()
        {
            Delete.Column("UtilizarNomeDaFilial").FromTable(this._nomeDaTabelaParametro);
        }
    }
}
