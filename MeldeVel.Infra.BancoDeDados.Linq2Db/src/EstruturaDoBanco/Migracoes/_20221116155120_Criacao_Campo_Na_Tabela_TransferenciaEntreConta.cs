/*
 * Adds a nullable boolean column MultiplasContasOrigem to the prefixed TransferenciaEntreConta
 * table on upgrade, and drops it on rollback.
 */
using FluentMigrator;
using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20221116155120L, "Criação de Campo [MultiplasContasOrigem] na Tabela TransferenciaEntreConta")]
    public class _20221116155120_Criacao_Campo_Na_Tabela_TransferenciaEntreConta : Migration
    {
        private readonly string _nomeDaTabela = PrefixoDeTabela("TransferenciaEntreConta");
        
        public override void Up()
        {
            // No default is set, so existing transfers hold no value for this flag until one is
            // written.
            Create.Column("MultiplasContasOrigem")
                .OnTable(_nomeDaTabela)
                .AsBoolean()
                .Nullable();
        }

        public override void Down()
        {
            Delete.Column("MultiplasContasOrigem")
                .FromTable(_nomeDaTabela);
        }
    }
}
