/*
 * Adds the IB_BoletoGeradoPor user field to OCRD through UserFieldRepository, and Down deletes it.
 * Both directions take their definition from ObterCampoBoletoGeradoPor.
 */
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    using System.Collections.Generic;
    using FluentMigrator;
    using SAPbobsCOM;
    using SBO;
    using UserField = SBO.UserField;

    [Migration(20160819120133, "Sbo -> Criação do Campo[IB_BoletoGeradoPor] no cadastro de Parceiro de Negocio ")]
    public class _20160819120133_Sbo_Criacao_Campo_Boleto_Gerado_Por_ParceiroNegocio : MigrationSbo
    {
       public override void Up()
       {
            UserFieldRepository.Add(ObterCampoBoletoGeradoPor());
       }

        public override void Down()
        {
            // Down builds the same definition that Up used, so the delete targets the same field
            // name and table.
            UserFieldRepository.Delete(ObterCampoBoletoGeradoPor());
        }



        /// <summary>
        /// The valid codes are 0 Não Definido, 1 Banco and 2 Empresa. The field is mandatory and
        /// defaults to 0, so a partner with no value given reads as not defined.
        /// </summary>
        private static UserField ObterCampoBoletoGeradoPor()
        {
            return new UserField
            {
                FieldName = "IB_BoletoGeradoPor"
                , SboTableName = "OCRD"
                , Type = BoFieldTypes.db_Alpha
                , EditSize = 11
                , FieldDescription = "Boleto Gerado Por"
                , ValidValues = new Dictionary<string, string>
                {
                    {"0", "Não Definido"},
                    {"1", "Banco"},
                    {"2", "Empresa"}
                }
                , Mandatory = BoYesNoEnum.tYES
                , DefaultValue = "0"
            };
        }
    }
}
