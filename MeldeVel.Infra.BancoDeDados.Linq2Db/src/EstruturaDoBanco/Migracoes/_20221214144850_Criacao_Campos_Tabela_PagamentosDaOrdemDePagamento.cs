/*
 * FluentMigrator migration that adds two nullable 50-character string columns, NumeroDaNota and
 * SerieStr, to the prefixed PagamentosDaOrdemDePagamento table on Up and drops them on Down.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20221214144850, "Criação dos Campos [NumeroDaNota e SerieStr] na tabela PagamentosDaOrdemDePagamento")]
    public class _20221214144850_Criacao_Campos_Tabela_PagamentosDaOrdemDePagamento : Migration
    {
        readonly private string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("PagamentosDaOrdemDePagamento");
        public override void Up()
        { 
            // Nullable lets each column be added to a table that already holds rows, since no
            // default value is given.
            Alter.Table(_nomeDaTabela)
               .AddColumn("NumeroDaNota").AsString(50).Nullable();

            Alter.Table(_nomeDaTabela)
               .AddColumn("SerieStr").AsString(50).Nullable();
        }
        public override void Down()
        {
            Delete.Column("NumeroDaNota").FromTable(_nomeDaTabela);
            Delete.Column("SerieStr").FromTable(_nomeDaTabela);
        }
    }
}
