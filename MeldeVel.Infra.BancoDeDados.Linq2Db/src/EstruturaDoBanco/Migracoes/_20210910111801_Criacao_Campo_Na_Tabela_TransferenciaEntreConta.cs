/*
 * Adds a nullable ProtocoloPagamentoOnline column, text of up to 100 characters, to
 * TransferenciaEntreConta. Down drops it, losing any values stored there.
 */
using FluentMigrator;
using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{

    [Migration(
    version: 20210910111801,
    description: "Criação de Campo [ProtocoloPagamentoOnline] na Tabela TransferenciaEntreConta")]
    public class _20210910111801_Criacao_Campo_Na_Tabela_TransferenciaEntreConta : Migration
    {
        private readonly string _nomeDaTabela = PrefixoDeTabela("TransferenciaEntreConta");

        public override void Up()
        {
            Create.Column("ProtocoloPagamentoOnline").OnTable(_nomeDaTabela).AsString(100).Nullable();
        }
        public override void Down()
        {
            Delete.Column("ProtocoloPagamentoOnline").FromTable(_nomeDaTabela);
        }
    }
}
