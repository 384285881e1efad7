/*
 * Adds a nullable DateTime column DataCriacaoPagamento to the prefixed TransferenciaParaCliente
 * table on upgrade, and removes it on rollback.
 */
using FluentMigrator;
using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20221020123459L, "Criacao de Campo [DataCriacaoPagamento] na Tabela TransferenciaParaCliente")]
    public class _20221020123459_Criacao_Campo_Na_Tabela_TransferenciaParaCliente : Migration 
    {
        private readonly string _nomeDaTabela = PrefixoDeTabela("TransferenciaParaCliente");
        
        public override void Up()
        {
            // Nullable, so existing transfer rows stay valid with no value. Unlike the column of
            // the same name on BoletoComplemento, this one has a real date-time type.
            Create.Column("DataCriacaoPagamento")
                .OnTable(_nomeDaTabela)
                .AsDateTime()
                .Nullable();
        }

        public override void Down()
        {
            Delete.Column("DataCriacaoPagamento").FromTable(_nomeDaTabela);
        }
    }
}
