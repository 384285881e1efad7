/*
 * Registers the TX_IdFiscalAut user field on the SAP Business One table OCPR through
 * UserFieldRepository, rather than through FluentMigrator's schema builders.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes.SBO;
using SAPbobsCOM;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(
        version: 20181207152701,
        description: "Criação do Campo [TX_IdFiscalAut] de Usuario na Tabela OCPR"
    )]
    public class _20181207152701_Sbo_Criacao_de_Campo_de_Usuario_Na_Tabela_OCPR : MigrationSbo
    {
        public override void Up()
        {
            UserFieldRepository.Add(ObterCampoIdFiscalAut());
        }

        /// <summary>
        /// This is an optional alphanumeric field of up to 20 characters, holding an authorized
        /// CNPJ or CPF according to its description.
        /// </summary>
        private UserField ObterCampoIdFiscalAut()
        {
            return new UserField
            {
                FieldName = "TX_IdFiscalAut",
                SboTableName = "OCPR",
                Type = BoFieldTypes.db_Alpha,
                EditSize = 20,
                FieldDescription = "CNPJ/CPF autorizado",
                Mandatory = BoYesNoEnum.tNO
            };
        }
        
        public override void Down()
        {
        }
    }
}
