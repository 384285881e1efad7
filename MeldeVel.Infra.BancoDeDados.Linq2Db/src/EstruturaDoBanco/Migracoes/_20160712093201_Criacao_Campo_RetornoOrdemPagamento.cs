/*
 * Adds a nullable UsuarioProcesso column of up to 30 characters to the table PrefixoDeTabela names
 * for "RetornoDeOrdemDePagamento". Down drops it together with any values it held, which leaves
 * the table as it was before this version.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20160712093201, "Criação de Campos[UsuarioProcesso] no Retorno da Ordem de Pagamento")]
    public class _20160712093201_Criacao_Campo_RetornoOrdemPagamento : Migration
    {
        readonly string _nomeDaTabelaDeRetornoDeOrdemDePagamento = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("RetornoDeOrdemDePagamento");


        public override void Up()
        {
            Alter.Table(_nomeDaTabelaDeRetornoDeOrdemDePagamento)
     .AddColumn("UsuarioProcesso").AsString(30).Nullable();
        }

        public override void Down()
        {
            Delete.Column("UsuarioProcesso").FromTable(_nomeDaTabelaDeRetornoDeOrdemDePagamento);
        }
    }
}
