/*
 * Adds an optional alphanumeric user field, NossoNumero, up to 30 characters, to the SBO table
 * ODPI. It goes through the UserFieldRepository of the base class. Down removes the field.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes.SBO;
using SAPbobsCOM;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20180806144200, "Criaçao do Campo [NossoNumero] na Tabela ODPI")]
    public class _20180806144200_Sbo_Criacao_Campo_Usuario_Gravar_NossoNumero_na_Tabela_ODPI : MigrationSbo
    {
        public override void Down()
        {
            // Down builds a fresh UserField from the same method, so Up and Down always name the
            // same table and field.
            UserFieldRepository.Delete(GetUserFieldDanfePrintedByServToODPI());
        }

        public override void Up()
        {
            UserFieldRepository.Add(GetUserFieldDanfePrintedByServToODPI());
        }
        
        private UserField GetUserFieldDanfePrintedByServToODPI()
        {
            // db_Alpha with st_None makes a plain text field. EditSize sets its maximum length of
            // 30, and tNO leaves it optional.
            var userField = new UserField
            {
                SboTableName = "ODPI",
                FieldName = "NossoNumero",
                FieldDescription = "Nosso Número de Origem",
                EditSize = 30,
                Type = BoFieldTypes.db_Alpha,
                SubType = BoFldSubTypes.st_None,
                Mandatory = BoYesNoEnum.tNO
            };

            return userField;
        }
    }
}
