/*
 * Redefines the CodigoDoBanco column of the OcorrenciasDeRetorno table as a string of length 5.
 * FluentMigrator applies it by the version number in the attribute, and the table name comes from
 * the PrefixoDeTabela extension.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes;

[Migration(20230103113702, "Alteração do Tamanho do campo CodigoDoBanco de 3 para 5 na tabela OcorrenciasDeRetorno")]
public class _20230103113702_Alteracao_Tamanho_campo_na_tabela_ocorrencias_de_retorno : Migration
{
    private readonly string _nomeDaTabelaDeOcorrencoiaDeRetorno = "OcorrenciasDeRetorno".PrefixoDeTabela();

    public override void Up()
    {
        // Only the type and length are set here, so the whole column definition is rewritten from
        // this one call.
        Alter.Column("CodigoDoBanco").OnTable(_nomeDaTabelaDeOcorrencoiaDeRetorno).AsString(5);
    }

    public override void Down()
    {
    } 
}
