/*
 * Adds a nullable integer SituacaoDoBoleto column to OcorrenciasDeRetorno, and Down removes the
 * column together with its data.
 */
using FluentMigrator;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20160602100702, "Novo campo SituacaoDoBoleto em ocorrencias de retorno")]
    public class _20160602100702_Criacao_campo_situacao_do_boleto_na_tabela_ocorrencias_de_retorno: Migration
    {
        private readonly string _nomeDaTabelaDeOcorrencoiaDeRetorno = BancoDeDados.ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("OcorrenciasDeRetorno");

        public override void Down()
        {
            Delete.Column("SituacaoDoBoleto").FromTable(_nomeDaTabelaDeOcorrencoiaDeRetorno);
        }

        public override void Up()
        {
            // Only a plain integer column is created, with no foreign key to any other table, and
            // existing rows get null.
            Alter.Table(_nomeDaTabelaDeOcorrencoiaDeRetorno)
                .AddColumn("SituacaoDoBoleto").AsInt32().Nullable();
        }
    }
}
