/*
 * Adds the SAP Business One user field IB_Contrato to table INV6 through UserFieldRepository.Add,
 * as an optional numeric field with edit size 11 and a default of "0".
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes.SBO;
using SAPbobsCOM;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20190613160701, "Criação do Campo [U_IB_Contrato] na Tabela INV6")]
    public class _20190613160701_Sbo_Criacao_de_Campo_na_Tabela_INV6 : MigrationSbo
    {
        public override void Up()
        {
            UserFieldRepository.Add(GetUserFieldContrato());
        }

        /// <summary>
        /// Builds the descriptor passed to Add. FieldName carries no U_ prefix, while the migration
        /// description names the field U_IB_Contrato.
        /// </summary>
        private UserField GetUserFieldContrato()
        {
            var userFieldContrato = new UserField()
            {
                SboTableName = "INV6",
                FieldName = "IB_Contrato",
                FieldDescription = "Nº do Contrato",
                EditSize = 11,
                Type = BoFieldTypes.db_Numeric,
                SubType = BoFldSubTypes.st_None,
                Mandatory = BoYesNoEnum.tNO,
                DefaultValue = "0"
            };
            return userFieldContrato;
        }

        public override void Down()
        {
        }
    }
}
