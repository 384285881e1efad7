/*
 * Creates a user-defined field on table OPCH through the SAP Business One DI API and deletes it on
 * rollback. Up and Down both take the field definition from ObterCampoUsuarioNumeroFaturaDdaOPCH.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes.SBO;
using SAPbobsCOM;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{

    [Migration(
    version: 20210906161120,
    description: "Criaçao do Campo [IV_IB_NumeroFaturaDDA] na Tabela OPCH")]
    public class _20210906161120_Sbo_Criacao_Campo_Usuario_TX_DctfReceita_Tabela_OPCH : MigrationSbo
    {
        public override void Down()
        {
            UserFieldRepository.Delete(ObterCampoUsuarioNumeroFaturaDdaOPCH());
        }

        public override void Up()
        {
            UserFieldRepository.Add(ObterCampoUsuarioNumeroFaturaDdaOPCH());
        }

        /// <summary>
        /// Builds an optional alphanumeric field, IB_NumeroFaturaDDA, of up to 20 characters. A new
        /// instance is built on each call, so Add and Delete describe the same field.
        /// </summary>
        private UserField ObterCampoUsuarioNumeroFaturaDdaOPCH()
        {
            var campoUsuarioIBNumeroFaturaDDA = new UserField
            {
                SboTableName = "OPCH",
                FieldName = "IB_NumeroFaturaDDA",
                FieldDescription = "Nº da Fatura DDA",
                EditSize = 20,
                Type = BoFieldTypes.db_Alpha,
                SubType = BoFldSubTypes.st_None,
                Mandatory = BoYesNoEnum.tNO,
            };

            return campoUsuarioIBNumeroFaturaDDA;
        }
    }
}
