/*
 * Adds nullable int columns NumeroParcelaNotificacao and DividaAtivaEtiqueta to
 * PagamentosDaOrdemDePagamento, the same pair added to BoletoComplemento, and Down removes both.
 */
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes;

using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Infra.Tipos.Extensoes;

[Migration(20210628104220, "Criação do Campo [DividaAtivaEtiqueta, NumeroParcelaNotificacao] na Tabela PagamentosDaOrdemDePagamento")]
public class _20210628104220_Criacao_Campo_Tabela_PagamentosDaOrdemDePagamento
    : Migration
{
    private readonly string _nomeDaTabela = "PagamentosDaOrdemDePagamento".PrefixoDeTabela();
    public override void Up()
    {
        // The columns are nullable, so rows already in the table stay valid with null in both new
        // columns.
        Alter.Table(_nomeDaTabela).AddColumn("NumeroParcelaNotificacao").AsInt32().Nullable();
        Alter.Table(_nomeDaTabela).AddColumn("DividaAtivaEtiqueta").AsInt32().Nullable();
    }

    public override void Down()
    {
        Delete.Column("NumeroParcelaNotificacao").FromTable(_nomeDaTabela);
        Delete.Column("DividaAtivaEtiqueta").FromTable(_nomeDaTabela);
    }
}
