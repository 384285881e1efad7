/*
 * Registers an optional user field InformacaoCobranca on the INV6 table through the
 * UserFieldRepository inherited from MigrationSbo, and removes it on rollback. Up and Down each
 * get a fresh definition from the same helper, so both describe the field the same way.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes.SBO;
using SAPbobsCOM;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20221020102750L, "Criaçao do Campo [InformacaoCobranca] na Tabela INV6")]
    public class _20221020102750_Sbo_Criacao_Campo_Usuario_Informacao_Cobranca_Tabela_INV6 : MigrationSbo
    {
        public override void Down()
        {
            UserFieldRepository.Delete(GetUserFieldInformacaoCobranca());
        }

        public override void Up()
        {
            UserFieldRepository.Add(GetUserFieldInformacaoCobranca());
        }

        /// <summary>
        /// Builds an optional alphanumeric field of up to 254 characters with no subtype. Change it
        /// here to keep the field that Up adds and the one Down removes in step.
        /// </summary>
        private UserField GetUserFieldInformacaoCobranca()
        {
            var userField = new UserField();

            userField.SboTableName = "INV6";
            userField.FieldName = "InformacaoCobranca";
            userField.FieldDescription = "Informação Cobrança";
            userField.EditSize = 254;
            userField.Type = BoFieldTypes.db_Alpha;
            userField.SubType = BoFldSubTypes.st_None;
            userField.Mandatory = BoYesNoEnum.tNO;

            return userField;
        }
    }
}
