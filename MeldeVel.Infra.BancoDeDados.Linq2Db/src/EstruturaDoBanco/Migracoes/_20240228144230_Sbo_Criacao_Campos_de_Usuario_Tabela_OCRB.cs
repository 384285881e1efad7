/*
 * Adds the alphanumeric user-defined field IB_Operacao to the SAP Business One table OCRB. The
 * field is five characters long and not mandatory. Down deletes it, and both methods build the
 * field through GetUserFieldOperacao, so they refer to the same table and name.
 */
using MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes.SBO;
using FluentMigrator;
using SAPbobsCOM;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20240228144230, "Criaçao do Campo [U_IB_Operacao] na Tabela OCRB")]
    public class _20240228144230_Sbo_Criacao_Campos_de_Usuario_Tabela_OCRB : MigrationSbo
    {
        public override void Down()
        {
            UserFieldRepository.Delete(GetUserFieldOperacao());
        }

        public override void Up()
        {
            UserFieldRepository.Add(GetUserFieldOperacao());
        }

        /// <summary>
        /// Returns a new UserField on each call, so Up and Down never share an instance.
        /// </summary>
        private UserField GetUserFieldOperacao()
        {
            var userFieldOperacao = new UserField
            {
                SboTableName = "OCRB",
                FieldName = "IB_Operacao",
                FieldDescription = "Operação",
                Mandatory = BoYesNoEnum.tNO,
                EditSize = 5,
                SubType = BoFldSubTypes.st_None,
                Type = BoFieldTypes.db_Alpha
            };

            return userFieldOperacao;
        }
    }
}
