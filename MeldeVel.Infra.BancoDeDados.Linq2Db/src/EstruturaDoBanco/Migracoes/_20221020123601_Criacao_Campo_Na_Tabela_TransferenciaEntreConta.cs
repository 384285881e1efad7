/*
 * Adds a nullable DateTime column DataCriacaoPagamento to the prefixed TransferenciaEntreConta
 * table on upgrade, and removes it on rollback.
 */
using FluentMigrator;
using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    
    [Migration(20221020123601L, "Criação de Campo [DataCriacaoPagamento] na Tabela TransferenciaEntreConta")]
    public class _20221020123601_Criacao_Campo_Na_Tabela_TransferenciaEntreConta : Migration
    {
        private readonly string _nomeDaTabela = PrefixoDeTabela("TransferenciaEntreConta");
        
        public override void Up()
        {
            // Same name, type and nullability as the column added to TransferenciaParaCliente, so
            // both transfer tables carry it alike. Existing rows get no value.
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
