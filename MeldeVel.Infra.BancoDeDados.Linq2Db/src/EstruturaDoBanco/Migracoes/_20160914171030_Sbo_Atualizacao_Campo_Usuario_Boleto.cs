/*
 * Updates the SAP user field SituacaoDoBoleto on OBOE through UpdateUserField. It is an
 * alphanumeric field of size 11 with seven valid codes, "1" to "7", and it is mandatory with
 * default "1".
 */
using System.Collections.Generic;
using FluentMigrator;

using MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes.SBO;

using SAPbobsCOM;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20160914171030, "Atualização do Campo[SituacaoDoBoleto] da Tabela [OBOE] do SAP")]
    public class _20160914171030_Sbo_Atualizacao_Campo_Usuario_Boleto : MigrationSbo
    {
        public override void Up()
        {
            // The definition is passed whole, including valid values, mandatory flag and default.
            // Down is empty, so rolling back does not restore the field's earlier definition.
            UpdateUserField(ObterCampoSituacaoDoBoleto());
        }

        public override void Down()
        {
          
        }

        /// <summary>
        /// Code "7" is the value that a later migration writes into U_SituacaoDoBoleto for slips
        /// linked to an open payment order.
        /// </summary>
        static UserField ObterCampoSituacaoDoBoleto()
        {
            return new UserField
            {
                FieldName = "SituacaoDoBoleto",
                SboTableName = "OBOE",
                Type = BoFieldTypes.db_Alpha,
                EditSize = 11,
                FieldDescription = "Situação boleto",
                ValidValues
                        = new Dictionary<string, string> {
                            { "1","Gerado" },
                            { "2","Remessa" },
                            { "3","Agendado" },
                            { "4","Rejeitado" },
                            { "5","Liquidado" },
                            { "6","Cancelado" },
                            { "7","Vinculado" }
                        },
                Mandatory = BoYesNoEnum.tYES,
                DefaultValue = "1"
            };
        }

        
    }
}
