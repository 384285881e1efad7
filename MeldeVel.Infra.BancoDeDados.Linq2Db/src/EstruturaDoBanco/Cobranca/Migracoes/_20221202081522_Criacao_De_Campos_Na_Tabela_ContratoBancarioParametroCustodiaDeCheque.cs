/*
 * Adds AgenciaEntrega and ConvenioCheque to the cheque-custody parameter table as nullable
 * non-Unicode columns, and drops both on rollback.
 */
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using FluentMigrator;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20221202081522, "Criação de campos [AgenciaEntrega, ConvenioCheque] na tabela ContratoBancarioParametroCustodiaDeCheque")]
    public class _20221202081522_Criacao_De_Campos_Na_Tabela_ContratoBancarioParametroCustodiaDeCheque : Migration
    {
        public override void Up()
        {
            // Values must fit in 50 characters for AgenciaEntrega and 20 for ConvenioCheque;
            // existing rows receive null.
            Alter.Table(_nomeDaTabela)
                .AddColumn("AgenciaEntrega").AsAnsiString(50).Nullable()
                .AddColumn("ConvenioCheque").AsAnsiString(20).Nullable();
        }

        public override void Down()
        {
            Delete.Column("AgenciaEntrega").FromTable(_nomeDaTabela);
            Delete.Column("ConvenioCheque").FromTable(_nomeDaTabela);
        }

        private readonly string _nomeDaTabela = BancoDeDados.ExtencoesParaObjetosDoBancoDeDados.PrefixoDaCobranca("ContratoBancarioParametroCustodiaDeCheque");
    }
}
