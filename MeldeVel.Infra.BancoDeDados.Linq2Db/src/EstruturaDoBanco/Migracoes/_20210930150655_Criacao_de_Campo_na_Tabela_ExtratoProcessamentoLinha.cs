/*
 * Adds a nullable integer column CodigoContaAReceber to ExtratoProcessamentoLinha, so existing
 * lines get null. Down drops the column together with its values.
 */
using FluentMigrator;
using System;
using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(
    version: 20210930150655,
    description: "Criação do Campo [CodigoContaAReceber] na Tabela ExtratoProcessamentoLinha")]
    public class _20210930150655_Criacao_de_Campo_na_Tabela_ExtratoProcessamentoLinha : Migration
    {
        private readonly string _nomeDaTabela = PrefixoDeTabela("ExtratoProcessamentoLinha");
        public override void Up()
        {
            Create.Column("CodigoContaAReceber").OnTable(_nomeDaTabela).AsInt32().Nullable();
        }

        public override void Down()
        {
            Delete.Column("CodigoContaAReceber").FromTable(_nomeDaTabela);
        }
    }
}
