/*
 * Adds two nullable int columns, NumeroParcelaNotificacao and DividaAtivaEtiqueta, to the prefixed
 * BoletoComplemento table, and Down drops them again.
 */
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes;

using FluentMigrator;
using global::MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Infra.Tipos.Extensoes;

[Migration(20210628103855, "Criação de cmpos [DividaAtivaEtiqueta, NumeroParcelaNotificacao] na Tabela  [BoletoComplemento] para Pagamento")]
public class _20210628103855_Criacao_de_Campos_na_Tabela_BoletoComplemento : Migration
{
    private readonly string _nomeDaTabelaBoletoComplemento = "BoletoComplemento".PrefixoDeTabela();
    public override void Up()
    {
        // Both columns are nullable, so existing rows need no default and hold null after the
        // change.
        Alter.Table(_nomeDaTabelaBoletoComplemento)
            .AddColumn("NumeroParcelaNotificacao").AsInt32().Nullable();
        Alter.Table(_nomeDaTabelaBoletoComplemento)
            .AddColumn("DividaAtivaEtiqueta").AsInt32().Nullable();
    }

    public override void Down()
    {
        Delete.Column("NumeroParcelaNotificacao").FromTable(_nomeDaTabelaBoletoComplemento);
        Delete.Column("DividaAtivaEtiqueta").FromTable(_nomeDaTabelaBoletoComplemento);
    }
}
