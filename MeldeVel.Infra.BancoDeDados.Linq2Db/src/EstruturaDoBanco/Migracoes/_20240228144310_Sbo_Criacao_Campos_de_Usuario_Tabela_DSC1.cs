/*
 * Adds the optional user-defined field IB_Operacao, an alphanumeric field of five characters, to
 * the SAP Business One table DSC1, and removes it in Down. Up and Down both take the field from
 * GetUserFieldOperacao, so they always name the same table and field.
 */
using MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes.SBO;
using FluentMigrator;
using SAPbobsCOM;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20240228144310, "Criaçao do Campo [U_IB_Operacao] na Tabela DSC1")]
    public class _20240228144310_Sbo_Criacao_Campos_de_Usuario_Tabela_DSC1 : MigrationSbo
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
        /// Each call builds a new UserField. SAP prefixes user field names with U_, which gives the
        /// U_IB_Operacao named in the attribute.
        /// </summary>
        private UserField GetUserFieldOperacao()
        {
            var userFieldOperacao = new UserField
            {
                SboTableName = "DSC1",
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
