/*
 * Adds a nullable IdentificadorTedJudicial column of up to 50 characters to
 * PagamentosDaOrdemDePagamento, with the same name and size as the column added to Pagamento; Down
 * removes it.
 */
using FluentMigrator;
using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20231218141400, "Criação de Campo Identificador Ted Judicial na Tabela de PagamentosDaOrdemDePagamento")]
    public class _20231218141400_Criacao_Campo_PagamentosOrdemDePagamento : Migration
    {
        private readonly string _nomeDaTabela = PrefixoDeTabela("PagamentosDaOrdemDePagamento");

        public override void Up()
        {
            // With size 50 on both tables, a value taken from one column fits the other without
            // truncation.
            Alter.Table(_nomeDaTabela).AddColumn("IdentificadorTedJudicial").AsString(50).Nullable();

        }

        public override void Down()
        {
            Delete.Column("IdentificadorTedJudicial").FromTable(_nomeDaTabela);
        }
    }
}
