/*
 * Adds sixteen nullable columns to the prefixed Pagamento table, which the previous migration
 * produced by renaming BoletoComplemento, and Down drops the same sixteen by name. Each column is
 * a separate Alter.Table statement, so adding or removing a column means editing Up and Down
 * together to keep them symmetric.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Infra.Tipos;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20221220111201, "Criação de Campos na Tabela Pagamento")]
    public class _20221220111201_Criacao_Campos_Na_Tabela_Pagamento : Migration
    {
        readonly private string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("Pagamento");

        public override void Up()
        {
            // FilialId, ContaPagarId and StatusId are plain Int32 columns with no foreign key, so
            // the database makes no referential check on the ids stored in them.
            Alter.Table(_nomeDaTabela).AddColumn("FilialId").AsInt32().Nullable();
            Alter.Table(_nomeDaTabela).AddColumn("ParceiroCodigo").AsString(100).Nullable();
            Alter.Table(_nomeDaTabela).AddColumn("ParceiroNome").AsString(100).Nullable();
            Alter.Table(_nomeDaTabela).AddColumn("FormaDePagamento").AsString(100).Nullable();
            Alter.Table(_nomeDaTabela).AddColumn("FormaDePagamentoNome").AsString(100).Nullable();
            // PaisDoBanco, Banco and Agencia are limited to 20 characters and ContaCorrente to 30,
            // so values longer than these limits do not fit.
            Alter.Table(_nomeDaTabela).AddColumn("PaisDoBanco").AsString(20).Nullable();
            Alter.Table(_nomeDaTabela).AddColumn("Banco").AsString(20).Nullable();
            Alter.Table(_nomeDaTabela).AddColumn("Agencia").AsString(20).Nullable();
            Alter.Table(_nomeDaTabela).AddColumn("ContaCorrente").AsString(30).Nullable();
            Alter.Table(_nomeDaTabela).AddColumn("RestrigirProjeto").AsBoolean().Nullable();
            Alter.Table(_nomeDaTabela).AddColumn("AtribuirProjetoDocumentoPagamento").AsBoolean().Nullable();
            Alter.Table(_nomeDaTabela).AddColumn("Projeto").AsString(50).Nullable();
            // AsDecimal with no arguments leaves precision and scale to the provider's default
            // decimal mapping, so the digits TotalPagamento can hold depend on the database in
            // use.
            Alter.Table(_nomeDaTabela).AddColumn("TotalPagamento").AsDecimal().Nullable();
            Alter.Table(_nomeDaTabela).AddColumn("DataCriacao").AsDateTime().Nullable();
            Alter.Table(_nomeDaTabela).AddColumn("ContaPagarId").AsInt32().Nullable();
            Alter.Table(_nomeDaTabela).AddColumn("StatusId").AsInt32().Nullable();
        }

        public override void Down()
        {
            // Down must name exactly the columns Up added; a missing entry would leave that column
            // behind after a rollback.
            Delete.Column("FilialId").FromTable(_nomeDaTabela);
            Delete.Column("ParceiroCodigo").FromTable(_nomeDaTabela);
            Delete.Column("ParceiroNome").FromTable(_nomeDaTabela);
            Delete.Column("FormaDePagamento").FromTable(_nomeDaTabela);
            Delete.Column("FormaDePagamentoNome").FromTable(_nomeDaTabela);
            Delete.Column("PaisDoBanco").FromTable(_nomeDaTabela);
            Delete.Column("Banco").FromTable(_nomeDaTabela);
            Delete.Column("Agencia").FromTable(_nomeDaTabela);
            Delete.Column("ContaCorrente").FromTable(_nomeDaTabela);
            Delete.Column("RestrigirProjeto").FromTable(_nomeDaTabela);
            Delete.Column("AtribuirProjetoDocumentoPagamento").FromTable(_nomeDaTabela);
            Delete.Column("Projeto").FromTable(_nomeDaTabela);
            Delete.Column("TotalPagamento").FromTable(_nomeDaTabela);
            Delete.Column("DataCriacao").FromTable(_nomeDaTabela);
            Delete.Column("ContaPagarId").FromTable(_nomeDaTabela);
            Delete.Column("StatusId").FromTable(_nomeDaTabela);
        }
    }
}
