/*
 * Removes the SAP Business One user field IB_Contrato from table INV6 through the user-field
 * repository that MigrationSbo provides.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes.SBO;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20190701115101, "Remover o Campo [U_IB_Contrato] na Tabela INV6")]
    public class _20190701115101_Sbo_Remover_de_Campo_na_Tabela_INV6 : MigrationSbo
    {
        public override void Up()
        {
            // Business One prefixes user field names with U_, so FieldName IB_Contrato here is the
            // U_IB_Contrato named in the attribute.
            UserFieldRepository.Delete(GetUserFieldContrato());
        }

        /// <summary>
        /// Builds the full field definition (numeric, size 11, optional, default "0") in the same
        /// shape used when adding a field, and hands it to Delete.
        /// </summary>
        private UserField GetUserFieldContrato()
        {
            var tabelaSbo = new UserField()
            {
                SboTableName = "INV6",
                FieldName = "IB_Contrato",
                FieldDescription = "Nº do Contrato",
                EditSize = 11,
                Type = SAPbobsCOM.BoFieldTypes.db_Numeric,
                SubType = SAPbobsCOM.BoFldSubTypes.st_None,
                Mandatory = SAPbobsCOM.BoYesNoEnum.tNO,
                DefaultValue = "0"
            };

            return tabelaSbo;
        }

        public override void Down()
        {
        }
    }
}
