/*
 * Adds the optional date user field DtReferenciaDarf to the Business One table OBOE through
 * UserFieldRepository and removes it in Down. Up and Down share one builder, so both refer to the
 * same field.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes.SBO;
using SAPbobsCOM;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20180913162230L, "Criaçao do Campo [U_DtReferenciaDarf] na Tabela OBOE")]
    public class _20180913162230_Sbo_Criacao_Campos_de_Usuario_Tabela_OBOE : MigrationSbo
    {
        public override void Down()
        {
            UserFieldRepository.Delete(this.GetUserFieldDataReferenciaDarfToOBOE());
        }

        public override void Up()
        {
            UserFieldRepository.Add(this.GetUserFieldDataReferenciaDarfToOBOE());
        }

        /// <summary>
        /// Date type with no subtype. EditSize is left unset here, unlike the text and numeric user
        /// fields that set one.
        /// </summary>
        private UserField GetUserFieldDataReferenciaDarfToOBOE() 
        {
            UserField userField = new UserField
            {
                SboTableName = "OBOE",
                FieldName = "DtReferenciaDarf",
                FieldDescription = "Data Referência Darf",
                Type = BoFieldTypes.db_Date,
                SubType = BoFldSubTypes.st_None,
                Mandatory = BoYesNoEnum.tNO

            };
            return userField;
        }
    }
}
