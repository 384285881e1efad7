/*
 * Adds the user field QrCodePix to the SAP Business One table PCH6 through the UserFieldRepository
 * inherited from MigrationSbo, and deletes it on Down. Both directions take their definition from
 * the same helper, so the delete targets the same table and field name that the add created.
 */
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes.SBO;
using System;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [FluentMigrator.Migration(20201019100801, "Criaçao do Campo [QrCodePix] na Tabela PCH6")]
    public class _20201019100801_Sbo_Criacao_Campos_de_Usuario_Tabela_PCH6 : MigrationSbo
    {
        public override void Down()
        {
            UserFieldRepository.Delete(GetUserFieldQrCodePixToPCH6());
        }

        public override void Up()
        {
            UserFieldRepository.Add(GetUserFieldQrCodePixToPCH6());
        }

        private UserField GetUserFieldQrCodePixToPCH6()
        {
            // The field is defined as a memo type with no subtype, is not mandatory, and has an
            // edit size of 4000.
            var userField = new UserField()
            {
                SboTableName = "PCH6",
                FieldName = "QrCodePix",
                FieldDescription = "QrCode do Pix",
                Type = SAPbobsCOM.BoFieldTypes.db_Memo,
                SubType = SAPbobsCOM.BoFldSubTypes.st_None,
                Mandatory = SAPbobsCOM.BoYesNoEnum.tNO,
                EditSize = 4000
            };
            return userField;
        }
    }
}
