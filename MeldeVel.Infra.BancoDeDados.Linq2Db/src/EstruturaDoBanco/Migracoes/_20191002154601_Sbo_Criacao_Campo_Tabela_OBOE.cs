/*
 * Adds the SAP Business One user field CnpjContribuinte to table OBOE as an optional alphanumeric
 * field of 20 characters with default "0".
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes.SBO;
using SAPbobsCOM;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20191002154601, "Criação do Campo [CnpjContribuinte] na Tabela OBOE")]
    public class _20191002154601_Sbo_Criacao_Campo_Tabela_OBOE : MigrationSbo
    {
        public override void Down()
        {
        }

        public override void Up()
        {
            UserFieldRepository.Add(GetUserFieldIdentificadorFgts(30));
        }

        /// <summary>
        /// Builds the definition the repository uses to create the field. In Business One the
        /// field's stored name gains the U_ prefix, becoming U_CnpjContribuinte.
        /// </summary>
        private UserField GetUserFieldIdentificadorFgts(int tamanho)
        {
            var tabelaSbo = new UserField()
            {
                SboTableName = "OBOE",
                FieldName = "CnpjContribuinte",
                FieldDescription = "CNPJ do Contribuinte",
                EditSize = 20,
                Type = BoFieldTypes.db_Alpha,
                SubType = BoFldSubTypes.st_None,
                Mandatory =BoYesNoEnum.tNO,
                DefaultValue = "0"
            };

            return tabelaSbo;
        }
    }
}
