/*
 * Registers an optional one-character user field, EhBeneficPag, on the OCPR table, restricted to
 * two values, and deletes it on rollback. Up and Down build the definition from the same method,
 * so they always name the same field.
 */
using System.Collections.Generic;
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes.SBO;
using SAPbobsCOM;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(
        version: 20181207152755,
        description: "Criação do Campo [BeneficiarioPag] de Usuario na Tabela OCPR"
    )]
    public class _20181207152755_Sbo_Criacao_de_Campo_de_Usuario_Na_Tabela_OCPR : MigrationSbo
    {
        public override void Up()
        {
            UserFieldRepository.Add(ObterCampoBeneficiarioPag());
        }

        /// <summary>
        /// ValidValues maps stored code to label, "1" to Sim and "0" to Não, and new records
        /// default to "0". EditSize 1 fits exactly one such code.
        /// </summary>
        private UserField ObterCampoBeneficiarioPag()
        {
            return new UserField
            {
                FieldName = "EhBeneficPag",
                SboTableName = "OCPR",
                Type = BoFieldTypes.db_Alpha,
                EditSize = 1,
                FieldDescription = "Beneficiário de Pagamento",
                ValidValues = new Dictionary<string, string> { { "1", "Sim" }, { "0", "Não" } },
                Mandatory = BoYesNoEnum.tNO,                
                DefaultValue = "0"
            };
        }
        
        public override void Down()
        {
            UserFieldRepository.Delete(ObterCampoBeneficiarioPag());
        }
    }
}
