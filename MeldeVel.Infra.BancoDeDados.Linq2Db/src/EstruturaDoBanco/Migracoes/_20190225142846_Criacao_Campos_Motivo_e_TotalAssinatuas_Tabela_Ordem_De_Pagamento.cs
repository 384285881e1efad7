/*
 * Adds two nullable columns to the table named by PrefixoDeTabela("OrdemDePagamento"), Motivo as
 * an ANSI string and TotalAssinaturas as a 16-bit integer; Down drops both.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20190225142846, "Criação dos Campos [Motivo] e [TotalAssinaturas] na tabela de OrdemDePagamento")]
    public class _20190225142846_Criacao_Campos_Motivo_e_TotalAssinatuas_Tabela_Ordem_De_Pagamento : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("OrdemDePagamento");
        private readonly string _nomeDaColunaMotivo = "Motivo";
        private readonly string _nomeDaColunaTotalAssinaturas = "TotalAssinaturas";

        public override void Up()
        {
            Create.Column(_nomeDaColunaMotivo).OnTable(_nomeDaTabela).AsAnsiString().Nullable();
            // Int16 holds values from -32768 to 32767, which bounds the signature count this
            // column can store.
            Create.Column(_nomeDaColunaTotalAssinaturas).OnTable(_nomeDaTabela).AsInt16().Nullable();
        }

        public override void Down()
        {
            // Each column is dropped on its own, in the same order Up created them.
            Delete.Column(_nomeDaColunaMotivo).FromTable(_nomeDaTabela);
            Delete.Column(_nomeDaColunaTotalAssinaturas).FromTable(_nomeDaTabela);
        }
    }
}
