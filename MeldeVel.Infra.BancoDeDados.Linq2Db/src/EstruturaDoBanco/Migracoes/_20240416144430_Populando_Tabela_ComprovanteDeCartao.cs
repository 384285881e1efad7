/*
 * Copies card receipt rows from the OCRH table into IV_IB_ComprovanteDeCartao, keeping only the
 * rows whose AbsId also appears as Id in the view recreated by migration 20240412163530. Its
 * higher version number makes it run after both that view and the table exist. The same INSERT
 * text is sent to HANA and to SQL Server, since it uses only double-quoted identifiers and a plain
 * comma join.
 */
using FluentMigrator;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes;

[Migration(20240416144430, "Populando a Tabela [IV_IB_ComprovanteDeCartao] com os dados da tabela [OCRH] para cartão")]
public class _20240416144430_Populando_Tabela_ComprovanteDeCartao : Migration
{
    public override void Up ()
    {
        var sql = ObterQuery();
        
        // On a database that matches neither constant, nothing is executed.
        IfDatabase(BancoDeDados.ConstantesDoBancoDados.HanaForMigration)
            .Execute.Sql(sql);
        
        IfDatabase(BancoDeDados.ConstantesDoBancoDados.SqlServerForMigration)
            .Execute.Sql(sql);
    }

    private string ObterQuery()
    {
        // Id is left out of the column list so the identity fills it, and AbsId becomes
        // ComprovanteId. For example, an OCRH row with AbsId 7 is copied only if the view has a
        // row with Id 7, and the new row gets the next identity value.
        var sql = @"
                INSERT INTO ""IV_IB_ComprovanteDeCartao"" (
                    ""ComprovanteId"",
                    ""MovimentoPagamentoId"",
                    ""ConciliadoManual"",
                    ""Comprovante"",
                    ""Parcela"",
                    ""Banco"",
                    ""Agencia"",
                    ""ContaCorrente"",
                    ""DataDeVencimento"",
                    ""MovimentoVendaId"",
                    ""DataCancelamento"",
                    ""MotivoCancelamento"",
                    ""OrigemCancelamento"",
                    ""NumeroDoProcessoDeChargeBack"",
                    ""DataDoProcesso"",
                    ""DataReconhecimento"",
                    ""Reconhecido"",
                    ""NumeroDoDocNsu"",
                    ""NumeroDoResumoDeVenda"",
                    ""DataDoResumoDeVenda""
                )
                SELECT
                    T0.""AbsId"",
                    T0.""U_MovPagamentoId"",
                    T0.""U_ConciliadoMan"",
                    T0.""U_Comprovante"",
                    T0.""U_Parcela"",
                    T0.""U_Banco"",
                    T0.""U_Agencia"",
                    T0.""U_ContaCorrente"",
                    T0.""U_DataDeVencimento"",
                    T0.""U_MovVendaId"",
                    T0.""U_DataCancelamento"",
                    T0.""U_MotivoCancelamento"",
                    T0.""U_OrigemCancelamento"",
                    T0.""U_NrProcessoCbk"",
                    T0.""U_DataDoProcesso"",
                    T0.""U_DataReconhecimento"",
                    T0.""U_Reconhecido"",
                    T0.""U_NumeroDocNsu"",
                    T0.""U_NumeroRvRo"",
                    T0.""U_DataDoRvRo""
                FROM
                    OCRH T0, ""IV_IB_View_ComprovanteDeCartaoSap"" T1
                where T0.""AbsId"" = T1.""Id"";
            ";
        return sql;
    }

    public override void Down ()
    {
    }
}
