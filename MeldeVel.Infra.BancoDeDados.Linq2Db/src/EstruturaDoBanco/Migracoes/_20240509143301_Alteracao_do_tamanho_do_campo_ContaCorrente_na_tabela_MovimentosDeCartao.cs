/*
 * Widens ContaCorrente in the prefixed MovimentosDeCartao table to a nullable string of length 25.
 * Version 20240509143301 places it after the matching change to
 * ImportacaoDeMovimentoDeCartaoLinha. Down is empty, so a rollback keeps the wider column.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes;

[Migration(20_24_05_09_14_33_01, "Alteracao do tamanho do campo [ContaCorrente] da tabela IV_IB_MovimentosDeCartao de 15 para 25")]
public class _20240509143301_Alteracao_do_tamanho_do_campo_ContaCorrente_na_tabela_MovimentosDeCartao : Migration
{
    private readonly string _nomeDaTabela
        = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("MovimentosDeCartao");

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
