/*
 * Removes the date user field DataDaTransf from the SAP table OBOE.
 */
using FluentMigrator;

using MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes.SBO;

using SAPbobsCOM;


namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20160922105630, "Removendo Campo de Usuário na Tabela OBOE do SAP")]
    public class _20160922105630_Sbo_Removendo_Campo_Usuario : MigrationSbo
    {
        public override void Up()
        {
            // Down is empty, so rolling back does not recreate the field.
            RemoveUserField(ObterCampoDataTransf());
        }

        public override void Down()
        {
           
        }

        /// <summary>
        /// The definition names the field and its table for RemoveUserField.
        /// </summary>
        UserField ObterCampoDataTransf()
        {
            return new UserField
            {
                FieldName = "DataDaTransf",
                SboTableName = "OBOE",
                Type = BoFieldTypes.db_Date,
                EditSize = 18,
                FieldDescription = "Data da transferência"
            };
        }
    }
}
