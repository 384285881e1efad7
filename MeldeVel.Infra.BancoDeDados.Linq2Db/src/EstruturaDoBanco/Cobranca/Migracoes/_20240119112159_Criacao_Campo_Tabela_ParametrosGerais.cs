/*
 * A FluentMigrator migration that adds a nullable integer column to the general parameters table,
 * but only when that column is absent.
 */
using FluentMigrator;
using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes;

[Migration(20240119112159, "Criação de campo [ConfigTelefoneNoParceiro] na tabela Parâmetros Gerais")]
public class _20240119112159_Criacao_Campo_Tabela_ParametrosGerais : Migration
{
    private readonly string _nomeDaTabela = PrefixoDaCobranca("ParametrosGerais");

    public override void Up()
    {
        // The Schema check lets Up succeed on a database that already has the column instead of
        // failing on a duplicate.
        if(!Schema.Table(this._nomeDaTabela).Column("ConfigTelefoneNoParceiro").Exists())
            Create.Column("ConfigTelefoneNoParceiro").OnTable(this._nomeDaTabela).AsInt32().Nullable();
    }
    public override void Down()
    {
        // The column is dropped unconditionally, even when Up skipped creating it.
        Delete.Column("ConfigTelefoneNoParceiro").FromTable(this._nomeDaTabela);
    }
}
