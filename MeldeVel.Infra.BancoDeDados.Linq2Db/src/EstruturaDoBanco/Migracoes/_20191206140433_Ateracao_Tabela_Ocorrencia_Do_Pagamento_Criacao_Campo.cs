/*
 * Adds the nullable integer column ChaveTransferenciaCliente to the prefixed
 * OcorrenciasDoPagamento table, and drops it on rollback.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20191206140433, "Criação de campo [ChaveTransferenciaCliente] na Tabela [OcorrenciasDoPagamento] Modulo De Pagamentos")]
    public class _20191206140433_Ateracao_Tabela_Ocorrencia_Do_Pagamento_Criacao_Campo : Migration
    {
        /// <summary>
        /// Shared by Up and Down, so both act on the same prefixed table name.
        /// </summary>
        private readonly string _nomeDaTabelaDeOcorrenciasDoPagamento = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("OcorrenciasDoPagamento");

        public override void Up()
        {
            // Nullable, so existing rows need no value; they hold null until one is written.
            Create.Column("ChaveTransferenciaCliente")
            .OnTable(_nomeDaTabelaDeOcorrenciasDoPagamento)
            .AsInt32()
            .Nullable();
        }

        public override void Down()
        {
            Delete.Column("ChaveTransferenciaCliente")
                .FromTable(_nomeDaTabelaDeOcorrenciasDoPagamento);
        }
    }
}
