/*
 * Registers an optional numeric user field, BeneficPag, on the SAP Business One table OBOE, and
 * removes it on rollback. Both steps use the definition from ObterCampoBeneficiarioPag.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes.SBO;
using SAPbobsCOM;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(
        version: 20181207153439,
        description: "Criação do Campo [BeneficPag] de usuário na tabela OBOE"
    )]
    public class _20181207153439_Sbo_Criacao_de_Campo_de_Usuario_na_Tabela_OBOE : MigrationSbo
    {
        public override void Up()
        {
            UserFieldRepository.Add(ObterCampoBeneficiarioPag());
        }

        /// <summary>
        /// This is a numeric field with EditSize 11 and default "0", given as a string. Unlike the
        /// OCPR flag field, it has no list of valid values.
        /// </summary>
        private UserField ObterCampoBeneficiarioPag()
        {
            return new UserField
            {
                FieldName = "BeneficPag",
                SboTableName = "OBOE",
                Type = BoFieldTypes.db_Numeric,
                EditSize = 11,
                FieldDescription = "Beneficiário de Pagamento",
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
