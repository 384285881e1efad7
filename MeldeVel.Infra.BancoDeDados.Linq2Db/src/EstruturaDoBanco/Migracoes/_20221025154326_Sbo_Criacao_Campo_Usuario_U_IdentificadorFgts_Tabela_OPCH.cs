/*
 * Registers an optional alphanumeric user field IdentificadorFgts of up to 30 characters on the
 * OPCH table, and deletes it on rollback. Both steps pass a definition built by one helper to the
 * UserFieldRepository inherited from MigrationSbo.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes.SBO;
using SAPbobsCOM;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20221025154326L, "Criaçao do Campo [U_IB_IdentificadorFgts] na Tabela OPCH")]
    public class _20221025154326_Sbo_Criacao_Campo_Usuario_U_IdentificadorFgts_Tabela_OPCH : MigrationSbo
    {
        public override void Down()
        {
            UserFieldRepository.Delete(GetUserFieldUIBIdentificadorFgtsToOPCH());
        }

        public override void Up()
        {
            UserFieldRepository.Add(GetUserFieldUIBIdentificadorFgtsToOPCH());
        }
        
        /// <summary>
        /// Each call builds a new UserField, so Up and Down get separate but identical definitions.
        /// Down depends on its definition matching the one Up registered.
        /// </summary>
        private UserField GetUserFieldUIBIdentificadorFgtsToOPCH()
        {
            var userField = new UserField();
            userField.SboTableName = "OPCH";
            userField.FieldName = "IdentificadorFgts";
            userField.FieldDescription = "Identificador do FGTS";
            userField.EditSize = 30;
            userField.Type = BoFieldTypes.db_Alpha;
            userField.SubType = BoFldSubTypes.st_None;
            userField.Mandatory = BoYesNoEnum.tNO;

            return userField;
        }
    }
}
