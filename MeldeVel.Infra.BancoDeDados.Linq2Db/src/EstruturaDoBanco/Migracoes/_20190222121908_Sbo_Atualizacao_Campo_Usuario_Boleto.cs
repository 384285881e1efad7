/*
 * Updates the SBO user field SituacaoDoBoleto on table OBOE through the base-class
 * UpdateUserField. It gives the field eight valid codes from "-1" to "7", a size of 25, mandatory
 * entry and default "1". Down is empty, so a rollback keeps the updated definition.
 */
using System;
using MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes.SBO;
using SAPbobsCOM;
using System.Collections.Generic;
using FluentMigrator;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20190222121908, "Atualização do Campo[SituacaoDoBoleto] da Tabela [OBOE] do SAP")]
    public class _20190222121908_Sbo_Atualizacao_Campo_Usuario_Boleto : MigrationSbo
    {
        public override void Up()
        {
            UpdateUserField(ObterCampoSituacaoDoBoleto());
        }

        public override void Down()
        {
            //nao faz nada
        }

        private static UserField ObterCampoSituacaoDoBoleto()
        {
            // Code "-1" sits beside codes 1 to 7; migration 20190226152202 inserts the same -1
            // code into the BoletoSituacao table.
            return new UserField
            {
                FieldName = "SituacaoDoBoleto",
                SboTableName = "OBOE",
                Type = BoFieldTypes.db_Alpha,
                EditSize = 25,
                FieldDescription = "Situação boleto",
                ValidValues = new Dictionary<string, string>
                {
                    { "-1", "Aguard. Aprovação" },
                    {"1", "Gerado"},
                    {"2", "Remessa"},
                    {"3", "Agendado"},
                    {"4", "Rejeitado"},
                    {"5", "Liquidado"},
                    {"6", "Cancelado"},
                    {"7", "Vinculado"},
                },
                Mandatory = BoYesNoEnum.tYES,
                DefaultValue = "1"
            };
        }
    }
}
