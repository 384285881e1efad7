/*
 * Adds two numeric user fields, SegmentoDoBoleto and FormaPagtoBanco, to the SAP table OBOE, then
 * fills them and two other columns on existing slips. Up registers the fields before running the
 * updates, because the SQL writes into U_SegmentoDoBoleto and U_FormaPagtoBanco, which must
 * already exist. The field definitions come from two builder methods that Up and Down both call,
 * so creation and removal name the same fields. Both updates run only on SQL Server. They touch
 * only slips with BoeStatus 'G' that join to a payment contract.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes.SBO;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20160823172030, "Sbo -> Criação do Campos[SegmentoDoBoleto,FormaPagtoBanco] na tabela de Boleto ")]
    public class _20160823172030_Sbo_Criacao_Campo_Usuario_Tabela_Boleto : MigrationSbo
    {
        public override void Up()
        {
            // The form field is registered before the segment field, and Down deletes them in the
            // same order.
            UserFieldRepository.Add(ObterCampoFormaPagamentoBanco());
            UserFieldRepository.Add(ObterCampoSegmentoBoleto());
            // This must run after both Add calls, because the SQL assigns values to the columns
            // those calls create.
            AtualizarBoletosExistentes();
        }

        public override void Down()
        {
            // Down removes only the two fields. Values the updates wrote into U_TipoMeioPagamento
            // and U_TipoBoleto stay as they are.
            UserFieldRepository.Delete(ObterCampoFormaPagamentoBanco());
            UserFieldRepository.Delete(ObterCampoSegmentoBoleto());
        }

        void AtualizarBoletosExistentes()
        {
            // This update handles slips that have a barcode. SQL Substring is 1-based. Example: a
            // barcode starting "85" gives segment 5, form 99, means 3 and type 2. A barcode
            // starting "341", when the contract's CodigoDoBanco is 341, gives segment 0, form 30,
            // means 1 and type 1. Any other first three digits give form 31.
            IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.Sql(@"UPDATE 
                                                    PAG 
                                                SET
                                                    PAG.""U_SegmentoDoBoleto""  = case Substring(PAG.""U_CodigoBarras"", 1,1) when 8 then Substring(PAG.""U_CodigoBarras"", 2,1) else 0 end ,
                                                    PAG.""U_FormaPagtoBanco"" = case Substring(PAG.""U_CodigoBarras"", 1, 1) when 8 then 99 else  case Substring(PAG.""U_CodigoBarras"", 1, 3) when CTR.""CodigoDoBanco"" then 30 else 31 end end,
                                                    PAG.""U_TipoMeioPagamento"" = case Substring(PAG.""U_CodigoBarras"", 1, 1) when 8 then 3 else 1 end,
                                                    PAG.""U_TipoBoleto"" = case Substring(PAG.""U_CodigoBarras"", 1, 1) when 8 then 2 else 1 end
                                                FROM
                                                    OBOE AS PAG
                                                INNER JOIN ""IV_IB_ContratoDePagamento"" AS CTR ON CTR.""Codigo"" = PAG.""U_CodigoDoContrato""
                                                WHERE NULLIF(LTRIM(PAG.""U_CodigoBarras""), '') IS NOT NULL
                                                AND   PAG.""BoeStatus"" = 'G'");
            
            // Slips with a null or blank barcode get segment 0, slip type 0 and means 2, with the form
            // taken from U_TipoTransf: 4 gives 1, 3 gives 3, anything else 41.
            IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.Sql(@"UPDATE 
                                                    PAG
                                                SET
                                                    PAG.""U_SegmentoDoBoleto"" = 0,
                                                    PAG.""U_FormaPagtoBanco"" = case PAG.""U_TipoTransf"" WHEN 4 THEN 1 WHEN 3 THEN 3 ELSE 41 END,
                                                    PAG.""U_TipoBoleto"" = 0,
                                                    PAG.""U_TipoMeioPagamento"" = 2
                                                FROM
                                                    OBOE AS PAG
                                                INNER JOIN ""IV_IB_ContratoDePagamento"" AS CTR ON CTR.""Codigo"" = PAG.""U_CodigoDoContrato""
                                                WHERE NULLIF(LTRIM(PAG.""U_CodigoBarras""), '') IS NULL
                                                AND   PAG.""BoeStatus"" = 'G' ");

        }

        /// <summary>
        /// Builds a fresh definition on every call. Up passes it to Add and Down passes it to
        /// Delete, so both refer to the same name and table.
        /// </summary>
        UserField ObterCampoSegmentoBoleto()
        {
            return new UserField
            {
                FieldName = "SegmentoDoBoleto",
                SboTableName = "OBOE",
                Type = SAPbobsCOM.BoFieldTypes.db_Numeric,
                EditSize = 11,
                FieldDescription = "Segmento do Boleto"
            };
        }

        /// <summary>
        /// Has the same shape as the segment field: numeric, edit size 11, on OBOE.
        /// </summary>
        UserField ObterCampoFormaPagamentoBanco()
        {
            return new UserField
            {
                FieldName = "FormaPagtoBanco",
                SboTableName = "OBOE",
                Type = SAPbobsCOM.BoFieldTypes.db_Numeric,
                EditSize = 11,
                FieldDescription = "Forma de Pagamento No Banco"
            };
        }
    }
}
