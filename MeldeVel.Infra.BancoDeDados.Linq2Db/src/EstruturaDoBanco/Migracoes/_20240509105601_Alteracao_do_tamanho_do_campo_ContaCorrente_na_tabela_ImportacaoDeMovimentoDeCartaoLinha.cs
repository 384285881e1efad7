/*
 * Widens ContaCorrente in the prefixed ImportacaoDeMovimentoDeCartaoLinha table to a nullable
 * string of length 25. The underscores in the version are digit separators, so it reads as
 * 20240509105601 and orders this migration by that number. Down is empty, so rolling back keeps
 * the new size.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes;

[Migration(20_24_05_09_10_56_01, "Alteracao do tamanho do campo [ContaCorrente] da tabela IV_IB_ImportacaoDeMovimentoDeCartaoLinha de 15 para 25")]
public class
    _20240509105601_Alteracao_do_tamanho_do_campo_ContaCorrente_na_tabela_ImportacaoDeMovimentoDeCartaoLinha :
    Migration
{
    private readonly string _nomeDaTabela
        = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ImportacaoDeMovimentoDeCartaoLinha");

    public override void Up()
    {
        Alter.Table(_nomeDaTabela)
            .AlterColumn("ContaCorrente")
            .AsString(25)
            .Nullable();
    }

    public override void Down()
    {
    }
}
