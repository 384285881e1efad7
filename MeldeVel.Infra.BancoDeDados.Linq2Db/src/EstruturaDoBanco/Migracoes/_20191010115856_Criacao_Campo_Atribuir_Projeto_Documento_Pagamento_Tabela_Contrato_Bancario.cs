/*
 * Adds a nullable boolean AtribuirProjetoDocumentoPagamento column defaulting to false to the
 * prefixed ContratoDePagamento table. The SQL form of the default is chosen by database type. Down
 * drops the column.
 */
using System;
using FluentMigrator;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20191010115856, "Criação de Campo [AtribuirProjetoDocumentoPagamento] tabela de contrato bancario de pagamento")]
    public class _20191010115856_Criacao_Campo_Atribuir_Projeto_Documento_Pagamento_Tabela_Contrato_Bancario : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ContratoDePagamento");
        private readonly string _atribuirProjetoDocumentoPagamento = "AtribuirProjetoDocumentoPagamento";

        public override void Up()
        {
            // Resolves the connection-type service for this migration; its EhHana flag decides how
            // the default literal is written.
            var conexao = DefaultKernelBaseForDb.Resolve<ITiposDeConexaoComBancoDeDados>(this);

            // On HANA, RawSql writes the literal false unquoted into the DDL. Otherwise the number
            // 0 is used, which SQL Server accepts for a bit column. Both mean false.
            var valorInicial = conexao.EhHana ? RawSql.Insert("false") : (object)0;

            Create
                .Column(_atribuirProjetoDocumentoPagamento)
                .OnTable(_nomeDaTabela)
                .AsBoolean()
                .WithDefaultValue(valorInicial)
                .Nullable();
        }

        public override void Down()
        {
            Delete.Column(_atribuirProjetoDocumentoPagamento).FromTable(_nomeDaTabela);
        }
    }
}
