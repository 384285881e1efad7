/*
 * Registers three user-defined fields on the OCRB table through the UserFieldRepository supplied
 * by MigrationSbo: an account type, a PIX key type and the PIX key itself. Each private builder
 * returns a fresh UserField description; Up passes the three to Add and Down passes freshly built
 * copies to Delete, so both directions act on the same table and field names. The fields are
 * declared with SAPbobsCOM enums for type, subtype and mandatory flag rather than through
 * FluentMigrator expressions.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes.SBO;
using SAPbobsCOM;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20200924080330L, "Criaçao dos Campos [U_TipoConta, U_TipoChavePix, U_ChavePix] na Tabela OCRB")]
    public class _20200924080330_Sbo_Criacao_Campos_de_Usuario_Tabela_OCRB : MigrationSbo
    {
        public override void Down()
        {
            UserFieldRepository.Delete(GetUserFieldTipoConta());
            UserFieldRepository.Delete(GetUserFieldTipoChavePix());
            UserFieldRepository.Delete(GetUserFieldChavePix());
        }

        public override void Up()
        {
            UserFieldRepository.Add(GetUserFieldTipoConta());
            UserFieldRepository.Add(GetUserFieldTipoChavePix());
            UserFieldRepository.Add(GetUserFieldChavePix());
        }

        /// <summary>
        /// Numeric field one digit wide, enough for the codes 1 to 4 listed as valid values;
        /// optional, defaulting to 1.
        /// </summary>
        private UserField GetUserFieldTipoConta()
        {
            var userField = new UserField()
            {
                SboTableName = "OCRB",
                FieldName = "TipoConta",
                FieldDescription = "Tipo de Conta",
                Mandatory = BoYesNoEnum.tNO,
                EditSize = 1,
                SubType = BoFldSubTypes.st_None,
                Type = BoFieldTypes.db_Numeric,
                ValidValues = new()
                {
                    {"1","Conta corrente" },
                    {"2","Conta Pagamento" },
                    {"3","Conta Poupança" },
                    {"4","Chave de endereçamento" }
                },
                DefaultValue = "1"
            };

            return userField;
        }

        /// <summary>
        /// Same shape as the account type field but with codes 0 to 4, where 0 is the default and
        /// stands for a key not informed.
        /// </summary>
        private UserField GetUserFieldTipoChavePix()
        {
            var userField = new UserField()
            {
                SboTableName = "OCRB",
                FieldName = "TipoChavePix",
                FieldDescription = "Tipo de Chave PIX",
                Mandatory = BoYesNoEnum.tNO,
                EditSize = 1,
                SubType = BoFldSubTypes.st_None,
                Type = BoFieldTypes.db_Numeric,
                ValidValues = new()
                {
                    { "0", "Não Informada" },
                    { "1", "Telefone" },
                    { "2", "E-mail" },
                    { "3", "CPF/CNPJ" },
                    {"4", "Chave Aleatória" }
                },
                DefaultValue = "0"
            };

            return userField;
        }

        /// <summary>
        /// Free alphanumeric field of up to 100 characters with no valid-value list; its length
        /// matches the ChavePix column of the BoletoComplemento table.
        /// </summary>
        private UserField GetUserFieldChavePix()
        {
            var userField = new UserField()
            {
                SboTableName = "OCRB",
                FieldName = "ChavePix",
                FieldDescription = "Chave PIX",
                Mandatory = BoYesNoEnum.tNO,
                EditSize = 100,
                SubType = BoFldSubTypes.st_None,
                Type = BoFieldTypes.db_Alpha
            };

            return userField;
        }
    }
}
