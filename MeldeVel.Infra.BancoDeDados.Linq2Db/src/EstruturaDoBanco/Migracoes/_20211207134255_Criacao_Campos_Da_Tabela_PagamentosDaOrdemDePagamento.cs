/*
 * Adds a nullable IdentificacaoJudicial column of up to 80 characters to
 * PagamentosDaOrdemDePagamento, and drops it on rollback.
 */
using MeldeVel.Dominio.ContextoDaAplicacao;
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20211207134255, "Criação de Campos [IdentificacaoJudicial] na tabela PagamentosDaOrdemDePagamento")]
    public class _20211207134255_Criacao_Campos_Da_Tabela_PagamentosDaOrdemDePagamento: Migration
    {
        //-------------------------
        // Campos no Pagamentos
        //-------------------------
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("PagamentosDaOrdemDePagamento");


        public override void Up()
        {

            Alter
                .Table(_nomeDaTabela)
                .AddColumn("IdentificacaoJudicial")
                .AsString(80)
                .Nullable();

        }

        public override void Down()
        {
            // Dropping the column discards every stored IdentificacaoJudicial value, and running
            // Up again re-adds the column empty.
            Delete.Column("IdentificacaoJudicial").FromTable(_nomeDaTabela);
        }

    }
}
