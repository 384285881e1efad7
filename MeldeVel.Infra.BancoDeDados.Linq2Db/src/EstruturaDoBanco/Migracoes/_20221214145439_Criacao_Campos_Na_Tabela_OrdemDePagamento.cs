/*
 * Adds the nullable NumeroDaNota and SerieStr string columns, 50 characters each, to the prefixed
 * OrdemDePagamento table. The same pair is added to PagamentosDaOrdemDePagamento and
 * BoletoComplemento by the two migrations just before it in version order.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20221214145439, "Criação dos campos [NumeroDaNota, SerieStr] na Tabela OrdemDePagamento")]
    public class _20221214145439_Criacao_Campos_Na_Tabela_OrdemDePagamento : Migration
    {
        readonly private string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("OrdemDePagamento");
        public override void Up()
        { 
            Alter.Table(_nomeDaTabela)
               .AddColumn("NumeroDaNota").AsString(50).Nullable();

            Alter.Table(_nomeDaTabela)
               .AddColumn("SerieStr").AsString(50).Nullable();
        }
        public override void Down()
        {
            // Down reverses Up by dropping both columns, so their stored values are lost.
            Delete.Column("NumeroDaNota").FromTable(_nomeDaTabela);
            Delete.Column("SerieStr").FromTable(_nomeDaTabela);
        }
    }
}
