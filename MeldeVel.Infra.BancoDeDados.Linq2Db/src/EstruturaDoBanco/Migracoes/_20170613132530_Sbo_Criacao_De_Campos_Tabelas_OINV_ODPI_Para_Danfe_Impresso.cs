/*
 * Registers a two-valued user field, DanfePrintedByServ, on the SAP Business One tables OINV and
 * ODPI through the UserFieldRepository inherited from MigrationSbo. Each builder returns an
 * optional alpha field two characters wide with default "0", whose valid values come from
 * BoYesNoEnum members cast to int. The two builders differ only in SboTableName, so any change to
 * the field's shape must be made in both.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes.SBO;
using SAPbobsCOM;
using System.Collections.Generic;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20170613132530, "Criaçao do Campo [DanfePrintedByServ] nas Tabelas OINV e ODPI o status de impressão do DANFE")]
    public class _20170613132530_Sbo_Criacao_De_Campos_Tabelas_OINV_ODPI_Para_Danfe_Impresso : MigrationSbo
    {
        #region Métodos Públicos
        public override void Down()
        {
        }

        public override void Up()
        {
            // Each table gets its own freshly built definition, and the OINV field is added before
            // the ODPI one.
            UserFieldRepository.Add(GetUserFielDanfePrintedByServToOINV());
            UserFieldRepository.Add(GetUserFieldDanfePrintedByServToODPI());
        }
        #endregion

        #region Métodos Privados
        private UserField GetUserFielDanfePrintedByServToOINV()
        {
            // The keys are the enum members cast to int and formatted as text, so the stored codes
            // follow BoYesNoEnum's numeric values. The labels are the Portuguese for No and Yes.
            var validValues = new Dictionary<string, string>()
            {
                { $"{(int)BoYesNoEnum.tNO}" , "Não"},
                { $"{(int)BoYesNoEnum.tYES}" , "Sim"}
            };

            // The default "0" is a literal, not derived from the enum, so it must stay equal to
            // one of the keys above. ValidValues starts empty and is filled by the loop below.
            var userField = new UserField()
            {
                SboTableName = "OINV",
                FieldName = "DanfePrintedByServ",
                FieldDescription = "Danfe Impresso",
                EditSize = 2,
                Type = BoFieldTypes.db_Alpha,
                SubType = BoFldSubTypes.st_None,
                Mandatory = BoYesNoEnum.tNO,
                DefaultValue = "0",
                ValidValues = new Dictionary<string, string>()
            };

            // Entries are copied one by one into the new dictionary. A repeated key would make Add
            // throw an ArgumentException.
            foreach (var validValue in validValues)
                userField.ValidValues.Add(validValue.Key, validValue.Value);

            return userField;
        }

        /// <summary>
        /// Builds the same definition as the OINV builder, but for ODPI.
        /// </summary>
        private UserField GetUserFieldDanfePrintedByServToODPI()
        {
            var validValues = new Dictionary<string, string>()
            {
                { $"{(int)BoYesNoEnum.tNO}" , "Não"},
                { $"{(int)BoYesNoEnum.tYES}" , "Sim"}
            };

            var userField = new UserField()
            {
                SboTableName = "ODPI",
                FieldName = "DanfePrintedByServ",
                FieldDescription = "Danfe Impresso",
                EditSize = 2,
                Type = BoFieldTypes.db_Alpha,
                SubType = BoFldSubTypes.st_None,
                Mandatory = BoYesNoEnum.tNO,
                DefaultValue = "0",
                ValidValues = new Dictionary<string, string>()
            };

            foreach (var validValue in validValues)
                userField.ValidValues.Add(validValue.Key, validValue.Value);

            return userField;
        }
        #endregion
    }
}
