/*
 * Adds an optional alphanumeric LinhaDigitavel user field to the INV6 table, and removes it again
 * on rollback.
 */
using MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes.SBO;
using SAPbobsCOM;
using FluentMigrator;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20191022135520, "Criaçao do Campo [Linha Digitavel] na Tabela INV6")]
    public class _20191022135520_Sbo_Criacao_Campo_Usuario_Linha_Digitavel_Tabela_INV6 : MigrationSbo
    {
        public override void Down()
        {
            UserFieldRepository.Delete(ObterCampoUsuarioLinhaDigitavel());
        }

        public override void Up()
        {
            UserFieldRepository.Add(ObterCampoUsuarioLinhaDigitavel());
        }

        /// <summary>
        /// Up and Down both take their description from this method, so the table and field name
        /// they act on always match.
        /// </summary>
        UserField ObterCampoUsuarioLinhaDigitavel()
        {
            // Holds up to 254 characters, with no valid-value list and no default.
            var userField = new UserField
            {
                SboTableName = "INV6",
                FieldName = "LinhaDigitavel",
                FieldDescription = "Linha Digitável",
                Mandatory = BoYesNoEnum.tNO,
                EditSize = 254,
                SubType = BoFldSubTypes.st_None,
                Type = BoFieldTypes.db_Alpha,
            };

            return userField;
        }
    }
}
