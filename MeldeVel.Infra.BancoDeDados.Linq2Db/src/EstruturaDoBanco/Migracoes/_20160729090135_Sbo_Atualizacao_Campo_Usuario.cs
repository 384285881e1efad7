/*
 * Rewrites the definition of the SituacaoDoBoleto user field on OBOE through UpdateUserField,
 * which comes from MigrationSbo. The new definition is built by ObterCampoSituacaoDoBoleto. It
 * lists six valid one-character codes, from 1 Gerado to 6 Cancelado, so that the field accepts the
 * new cancelled situation.
 */
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    using System.Collections.Generic;
    using FluentMigrator;
    using SAPbobsCOM;
    using SBO;
    using UserField = SBO.UserField;

    [Migration(20160729090135L, "Atualização do Campo[SituacaoDoBoleto] da Tabela [OBOE] do SAP")]
    public class _20160729090135_Sbo_Atualizacao_Campo_Usuario : MigrationSbo
    {
        public override void Up()
        {
            UpdateUserField(ObterCampoSituacaoDoBoleto());
        }

        public override void Down()
        {
        }

        private static UserField ObterCampoSituacaoDoBoleto()
        {
            // The whole definition is sent, not just the new value, so every valid value must be
            // listed again here.
            return new UserField
            {
                FieldName = "SituacaoDoBoleto"
                , SboTableName = "OBOE"
                , Type = BoFieldTypes.db_Alpha
                , EditSize = 11
                , FieldDescription = "Situação boleto"
                , ValidValues = new Dictionary<string, string>
                {
                    {"1", "Gerado"},
                    {"2", "Remessa"},
                    {"3", "Agendado"},
                    {"4", "Rejeitado"},
                    {"5", "Liquidado"},
                    {"6", "Cancelado"}
                }
                , Mandatory = BoYesNoEnum.tYES
                , DefaultValue = "1"
            };
        }
    }
}
