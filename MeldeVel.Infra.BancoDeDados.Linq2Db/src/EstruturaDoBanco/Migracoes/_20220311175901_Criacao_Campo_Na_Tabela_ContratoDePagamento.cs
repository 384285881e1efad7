/*
 * Adds a nullable Int32 column, TipoValidacaoInscricaoTitularNoBanco, to ContratoDePagamento, and
 * drops it on Down.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes;

[Migration(20220311175901L, "Criação do Campo [TipoValidacaoInscricaoTitularNoBanco] na Tabela ContratoDePagamento")]
public class _20220311175901_Criacao_Campo_Na_Tabela_ContratoDePagamento : Migration
{
    private readonly string _nomeDaTabela = "ContratoDePagamento".PrefixoDeTabela();

    public override void Up()
    {
        // No default is given, so existing contracts hold null until a later UPDATE fills them in.
        Create.Column("TipoValidacaoInscricaoTitularNoBanco").OnTable(_nomeDaTabela)
               .AsInt32()
               .Nullable();
    }

    public override void Down()
    {
        Delete.Column("TipoValidacaoInscricaoTitularNoBanco").FromTable(_nomeDaTabela);
    }
}
