/*
 * Removes five user-defined fields from the OBOE table through the UserFieldRepository that the
 * MigrationSbo base class exposes, rather than through FluentMigrator's schema expressions. Up
 * builds one UserField descriptor per field with the private factory methods and hands each one to
 * Delete in turn. The descriptors restate each field's full definition (type, edit size, valid
 * values, defaults), not just its name and table. Down does nothing, so rolling back this version
 * leaves the fields absent.
 */
using MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes.SBO;
using SAPbobsCOM;
using System.Collections.Generic;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [FluentMigrator.Migration(20200925085301, "Remoção dos Campos [U_LinhaDigitavel, U_CodigoBarras, U_SituacaoDoBoleto, U_CodigoDoContrato,U_Assinaturas] na Tabela OBOE")]
    public class _20200925085301_Sbo_Remocao_Campos_de_Usuario_Tabela_OBOE : MigrationSbo
    {
        public override void Up()
        {
            // Each Delete receives a freshly built descriptor, and the calls run one after
            // another, so an exception from one of them stops every deletion after it.
            UserFieldRepository.Delete(ObterCampoLinhaDigitavel());
            UserFieldRepository.Delete(ObterCampoCodigoDeBarras());
            UserFieldRepository.Delete(ObterCampoSituacaoDoBoleto());
            UserFieldRepository.Delete(ObterCampoCodigoContrato());
            UserFieldRepository.Delete(ObterCampoAssinaturas());
        }

        public override void Down()
        {
        }

        private UserField ObterCampoLinhaDigitavel()
        {
            return new UserField
            {
                FieldName = "LinhaDigitavel",
                SboTableName = "OBOE",
                Type = BoFieldTypes.db_Alpha,
                EditSize = 254,
                FieldDescription = "Linha digitável"
            };
        }

        private UserField ObterCampoCodigoDeBarras()
        {
            return new UserField
            {
                FieldName = "CodigoBarras",
                SboTableName = "OBOE",
                Type = BoFieldTypes.db_Alpha,
                EditSize = 254,
                FieldDescription = "Código de barras"
            };
        }

        /// <summary>
        /// The valid values map stored codes "1" to "5" to status labels, and DefaultValue "1" is
        /// one of those keys, so the default status is "Gerado"; the field is also marked
        /// mandatory.
        /// </summary>
        private UserField ObterCampoSituacaoDoBoleto()
        {
            return new UserField
            {
                FieldName = "SituacaoDoBoleto",
                SboTableName = "OBOE",
                Type = BoFieldTypes.db_Alpha,
                EditSize = 11,
                FieldDescription = "Situação boleto",
                ValidValues = new Dictionary<string, string>
                {
                    {"1", "Gerado"},
                    {"2", "Remessa"},
                    {"3", "Agendado"},
                    {"4", "Rejeitado"},
                    {"5", "Liquidado"}
                },
                Mandatory = BoYesNoEnum.tYES,
                DefaultValue = "1"
            };
        }

        private UserField ObterCampoCodigoContrato()
        {
            return new UserField
            {
                FieldName = "CodigoDoContrato",
                SboTableName = "OBOE",
                Type = BoFieldTypes.db_Numeric,
                EditSize = 11,
                FieldDescription = "Nº do contrato"
            };
        }

        /// <summary>
        /// Like CodigoDoContrato, this is a numeric field with EditSize 11, but it also spells out
        /// non-mandatory, no subtype and a default of "0".
        /// </summary>
        private UserField ObterCampoAssinaturas()
        {
            return new UserField
            {
                FieldName = "Assinaturas",
                SboTableName = "OBOE",
                FieldDescription = "Qtd. Assinaturas",
                Type = BoFieldTypes.db_Numeric,
                EditSize = 11,
                Mandatory = BoYesNoEnum.tNO,
                SubType = BoFldSubTypes.st_None,
                DefaultValue = "0"
            };
        }
    }
}
