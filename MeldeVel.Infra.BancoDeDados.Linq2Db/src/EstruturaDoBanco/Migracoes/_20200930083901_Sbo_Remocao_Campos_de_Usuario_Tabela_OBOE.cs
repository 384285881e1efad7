/*
 * Removes three user-defined fields from OBOE through the UserFieldRepository of MigrationSbo.
 * Their values were copied into BoletoComplemento by migration 20200930074201, and FluentMigrator
 * applies versions in ascending order, so that copy runs before this deletion. Each private method
 * returns a descriptor with the field's full definition. Down does nothing, so rollback does not
 * restore the fields.
 */
using MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes.SBO;
using SAPbobsCOM;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [FluentMigrator.Migration(20200930083901, "Remoção dos Campos [U_AutenticacaoPag, U_Observacao, U_NossoNumeroBanco] na Tabela OBOE")]
    public class _20200930083901_Sbo_Remocao_Campos_de_Usuario_Tabela_OBOE : MigrationSbo
    {
        public override void Up()
        {
            UserFieldRepository.Delete(ObterCampoNossoNumeroBanco());
            UserFieldRepository.Delete(ObterCampoObservacao());
            UserFieldRepository.Delete(ObterCampoAutenticacaoPagamento());
        }

        public override void Down()
        {
        }

        private UserField ObterCampoAutenticacaoPagamento()
        {
            return new UserField
            {
                SboTableName = "OBOE",
                FieldName = "AutenticacaoPag",
                FieldDescription = "Autenticação do Pagamento",
                EditSize = 100,
                Type = BoFieldTypes.db_Alpha,
                SubType = BoFldSubTypes.st_None,
                Mandatory = BoYesNoEnum.tNO
            };
        }

        private UserField ObterCampoObservacao()
        {
            // Unlike the other two fields, Observacao is a memo field; its EditSize of 500 matches
            // the 500-character column that received its values.
            return new UserField
            {
                FieldName = "Observacao",
                SboTableName = "OBOE",
                Type = BoFieldTypes.db_Memo,
                EditSize = 500,
                FieldDescription = "Observação"
            };
        }

        private UserField ObterCampoNossoNumeroBanco()
        {
            return new UserField
            {
                FieldName = "NossoNumeroBanco",
                SboTableName = "OBOE",
                Type = BoFieldTypes.db_Alpha,
                EditSize = 15,
                FieldDescription = "Nosso Nº no Banco"
            };
        }
    }
}
