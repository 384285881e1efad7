/*
 * Adds three optional numeric user-defined fields to the Business One table OBOE through
 * UserFieldRepository: VlrPrincipDarf, VlrMultaDarf and VlrJuroDarf. Each field has its own
 * private builder, which both Up and Down call, so the table and field names used to add and
 * remove a field cannot drift apart. All three share the same type, subtype, size and optional
 * flag, and differ only in name and description.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes.SBO;
using SAPbobsCOM;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20180912153501L, "Criaçao do Campo [VlrPrincipDarf,U_VlrMultaDarf,U_VlrJuroDarf] na Tabela OBOE")]
    public class _20180912153501_Sbo_Criacao_Campos_de_Usuario_Tabela_OBOE : MigrationSbo
    {
        /// <summary>
        /// Removes the fields in the same order Up added them. Each Delete gets a newly built
        /// description that matches the one given to Add, not the same object.
        /// </summary>
        public override void Down()
        {
            UserFieldRepository.Delete(this.GetUserFieldVlrPrincipalDarfToOBOE());
            UserFieldRepository.Delete(this.GetUserFieldVlrMultaDarfToOBOE());
            UserFieldRepository.Delete(this.GetUserFieldVlrJuroDarfToOBOE());
        }

        /// <summary>
        /// Adds one field per call. If an Add fails, the fields added before it are not undone by
        /// this method.
        /// </summary>
        public override void Up()
        {
            UserFieldRepository.Add(this.GetUserFieldVlrPrincipalDarfToOBOE());
            UserFieldRepository.Add(this.GetUserFieldVlrMultaDarfToOBOE());
            UserFieldRepository.Add(this.GetUserFieldVlrJuroDarfToOBOE());
        }

        /// <summary>
        /// Float type with the price subtype and an EditSize of 18. FieldName is given without the
        /// U_ prefix that Business One puts on user-defined columns.
        /// </summary>
        private UserField GetUserFieldVlrPrincipalDarfToOBOE() 
        {
            UserField userField = new UserField
            {
                SboTableName = "OBOE",
                FieldName = "VlrPrincipDarf",
                FieldDescription = "Valor Principal Darf",
                EditSize = 18,
                Type = BoFieldTypes.db_Float,
                SubType = BoFldSubTypes.st_Price,
                Mandatory = BoYesNoEnum.tNO

            };
            return userField;
        }

        /// <summary>
        /// Same type, subtype, size and optional flag as the principal field; only the name and
        /// description differ.
        /// </summary>
        private UserField GetUserFieldVlrMultaDarfToOBOE()
        {
            UserField userField = new UserField
            {
                SboTableName = "OBOE",
                FieldName = "VlrMultaDarf",
                FieldDescription = "Valor de Multa Darf",
                EditSize = 18,
                Type = BoFieldTypes.db_Float,
                SubType = BoFldSubTypes.st_Price,
                Mandatory = BoYesNoEnum.tNO

            };
            return userField;
        }

        /// <summary>
        /// Same settings as the other two builders, holding the interest and charges amount.
        /// </summary>
        private UserField GetUserFieldVlrJuroDarfToOBOE()
        {
            UserField userField = new UserField
            {
                SboTableName = "OBOE",
                FieldName = "VlrJuroDarf",
                FieldDescription = "Valor de Juros /Encargos Darf",
                EditSize = 18,
                Type = BoFieldTypes.db_Float,
                SubType = BoFldSubTypes.st_Price,
                Mandatory = BoYesNoEnum.tNO

            };
            return userField;
        }
    }
}
