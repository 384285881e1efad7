/*
 * Widens JsonRetornoApi beyond 4000 characters. On SQL Server the column is altered in place to
 * nvarchar(MAX). On HANA it is dropped and re-added as BLOB. Down alters it back to a nullable
 * 4000-character string on both databases.
 */
using FluentMigrator;
using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;
using MeldeVel.Dominio.Pagamentos.Administracoes.Ocorrencias;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20231002150301, "Alteração do Tamanho do campo [JsonRetornoApi] na Tabela OcorrenciasDoPagamento")]
    public class _20231002150301_Alteracao_Campo_Na_Tabela_BillOfExchangeHist : Migration
    {
        /// <summary>
        /// The table name here comes from PrefixoDaCobranca, not from PrefixoDeTabela.
        /// </summary>
        private readonly string _nomeDaTabela = PrefixoDaCobranca(nameof(OcorrenciasDoPagamento));

        public override void Up()
        {
            IfDatabase(BancoDeDados.ConstantesDoBancoDados.SqlServerForMigration).Alter
                .Column("JsonRetornoApi")
                .OnTable(_nomeDaTabela)
                    .AsCustom("nvarchar(MAX)")
                            .Nullable();

            // On HANA the drop discards existing values, so the re-added BLOB column starts null
            // in every row.
            IfDatabase(BancoDeDados.ConstantesDoBancoDados.HanaForMigration).Delete.Column("JsonRetornoApi").FromTable(_nomeDaTabela);

            IfDatabase(BancoDeDados.ConstantesDoBancoDados.HanaForMigration).Alter
                .Table(_nomeDaTabela)
                    .AddColumn("JsonRetornoApi")
                        .AsCustom("BLOB")
                                .Nullable();
        }

        public override void Down()
        {
            Alter
                .Column("JsonRetornoApi")
                .OnTable(_nomeDaTabela)
                    .AsString(4000)
                            .Nullable();
        }
    }
}
