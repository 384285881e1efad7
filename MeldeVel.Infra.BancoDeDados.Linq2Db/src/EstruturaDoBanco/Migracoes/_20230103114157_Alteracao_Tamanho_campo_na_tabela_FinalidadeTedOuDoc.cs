/*
 * Redefines the CodigoDoBanco column of the FinalidadeTedOuDoc table as a string of length 5. The
 * table name is built once per instance by PrefixoDeTabela and used by Up.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes;

[Migration(20230103114157, "Alteração do Tamanho do campo CodigoDoBanco de 3 para 5 na tabela FinalidadeTedOuDoc")]
public class _20230103114157_Alteracao_Tamanho_campo_na_tabela_FinalidadeTedOuDoc : Migration
{
    private readonly string _nomeDaTabela = "FinalidadeTedOuDoc".PrefixoDeTabela();

    public override void Up()
    {
        Alter.Column("CodigoDoBanco").OnTable(_nomeDaTabela).AsString(5);
    }

    public override void Down()
    {
    }
}
