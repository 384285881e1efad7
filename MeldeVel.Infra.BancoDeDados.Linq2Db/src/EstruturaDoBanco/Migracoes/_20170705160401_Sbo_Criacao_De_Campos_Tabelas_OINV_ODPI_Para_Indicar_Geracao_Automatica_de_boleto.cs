/*
 * Registers a Yes/No user field, GenerateBoeByServ, on the SAP Business One tables OINV and ODPI
 * through the inherited UserFieldRepository, one field per table. Both builders produce an
 * optional alpha field two characters wide, with valid values from BoYesNoEnum cast to int and a
 * literal default of "1". Apart from SboTableName the definitions are identical, so any change
 * must be made in both.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes.SBO;
using SAPbobsCOM;
using System.Collections.Generic;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20170705160401, "Criaçao do Campo [GenerateBoeByServ] nas Tabelas OINV e ODPI o status de impressão do DANFE")]
    public class _20170705160401_Sbo_Criacao_De_Campos_Tabelas_OINV_ODPI_Para_Indicar_Geracao_Automatica_de_boleto : MigrationSbo
    {
        #region Métodos Públicos
        public override void Down()
        {
        }

        public override void Up()
        {
            // The OINV field is registered before the ODPI one. Each call gets its own UserField,
            // so the two tables share no ValidValues instance.
            UserFieldRepository.Add(GetUserFieldGenerateBoeByServToOINV());
            UserFieldRepository.Add(GetUserFielddGenerateBoeByServToODPI());
        }
        #endregion

        #region Métodos Privados
        private UserField GetUserFieldGenerateBoeByServToOINV()
        {
            // The keys are the integer values of tNO and tYES written as strings, which gives two
            // entries. The labels read No and Yes.
            var validValues = new Dictionary<string, string>()
            {
                { $"{(int)BoYesNoEnum.tNO}" , "Não"},
                { $"{(int)BoYesNoEnum.tYES}" , "Sim"}
            };

            // The default "1" is a literal, so it matches a valid value only while one of the two
            // enum members has the integer value 1.
            var userField = new UserField()
            {
                SboTableName = "OINV",
                FieldName = "GenerateBoeByServ",
                FieldDescription = "Geração Automatica de Boleto",
                EditSize = 2,
                Type = BoFieldTypes.db_Alpha,
                SubType = BoFldSubTypes.st_None,
                Mandatory = BoYesNoEnum.tNO,
                DefaultValue = "1",
                ValidValues = new Dictionary<string, string>()
            };

            // Entries are copied into the empty ValidValues dictionary. A repeated key would make
            // Add throw.
            foreach (var validValue in validValues)
                userField.ValidValues.Add(validValue.Key, validValue.Value);

            return userField;
        }


        /// <summary>
        /// Builds the same field as the OINV builder, with SboTableName set to ODPI.
        /// </summary>
        private UserField GetUserFielddGenerateBoeByServToODPI()
        {
            var validValues = new Dictionary<string, string>()
            {
                { $"{(int)BoYesNoEnum.tNO}" , "Não"},
                { $"{(int)BoYesNoEnum.tYES}" , "Sim"}
            };

            var userField = new UserField()
            {
                SboTableName = "ODPI",
                FieldName = "GenerateBoeByServ",
                FieldDescription = "Geração Automatica de Boleto",
                EditSize = 2,
                Type = BoFieldTypes.db_Alpha,
                SubType = BoFldSubTypes.st_None,
                Mandatory = BoYesNoEnum.tNO,
                DefaultValue = "1",
                ValidValues = new Dictionary<string, string>()
            };

            foreach (var validValue in validValues)
                userField.ValidValues.Add(validValue.Key, validValue.Value);

            return userField;
        }
        #endregion
    }
}
