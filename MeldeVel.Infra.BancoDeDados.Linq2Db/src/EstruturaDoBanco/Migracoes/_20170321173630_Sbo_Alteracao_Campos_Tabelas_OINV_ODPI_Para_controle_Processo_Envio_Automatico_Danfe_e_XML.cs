/*
 * Rewrites the definitions of the user-defined fields DanfeServiceStatus and XmlServiceStatus on
 * the OINV and ODPI tables of SAP Business One. Up calls UserFieldRepository.Update once for each
 * table and field, four calls in all. Each call gets a definition built by its own private method.
 * The four definitions share size, type, default and the status codes "0" to "4". They differ only
 * in table, field name, description and the label of key "4". Down does nothing.
 */
using System;
using System.Collections.Generic;
using FluentMigrator;
using SAPbobsCOM;
using MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes.SBO;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    /// <summary>
    /// Classe de Migração responsável por Alterar dois campos definidos pelo usuário 
    /// no Sap Business One: [DanfeServiceStatus e XmlServiceStatus] nas tabelas OINV e ODPI (Nota Fiscal de Saida 
    /// e lançamento de Adiantamento).
    /// </summary>
    [Migration(20170321173630, "Alteração de Campos das Tabelas OINV e ODPI para controle do Processo de envio automatico de Danfe e XML")]
    public class _20170321173630_Sbo_Alteracao_Campos_Tabelas_OINV_ODPI_Para_controle_Processo_Envio_Automatico_Danfe_e_XML : MigrationSbo
    {
        /// <summary>
        /// Down is empty, so rolling back past version 20170321173630 leaves the definitions as Up
        /// left them.
        /// </summary>
        public override void Down()
        {
        }

        public override void Up()
        {
            // Both OINV fields are updated before the two ODPI fields. Each call receives a newly
            // built UserField, so no definition object is shared between calls.
            UserFieldRepository.Update(GetUserFieldDanfeServiceStatusToOINV());
            UserFieldRepository.Update(GetUserFieldXmlServiceStatusToOINV());

            UserFieldRepository.Update(GetUserFieldDanfeServiceStatusToODPI());
            UserFieldRepository.Update(GetUserFieldXmlServiceStatusToODPI());
        }

        /// <summary>
        /// Builds the OINV DanfeServiceStatus definition: an optional alphanumeric field of
        /// EditSize 20, whose default "0" is the key labelled "Não definido".
        /// </summary>
        private UserField GetUserFieldDanfeServiceStatusToOINV()
        {
            UserField newUserField = new UserField
            {
                SboTableName = "OINV",
                FieldName = "DanfeServiceStatus",
                FieldDescription = "Situação do Danfe",
                EditSize = 20,
                Type = BoFieldTypes.db_Alpha,
                SubType = BoFldSubTypes.st_None,
                Mandatory = BoYesNoEnum.tNO,
                DefaultValue = "0",
                ValidValues = new Dictionary<string, string>()
                {
                    { "0", "Não definido" },
                    { "1", "Pendente" },
                    { "2", "Enviado" },
                    { "3", "Erro" },
                    { "4", "Não Gera Danfe" }
                }
            };

            return newUserField;
        }

        /// <summary>
        /// This matches the Danfe builder for OINV except for the field name, the description and
        /// the label of key "4", which reads "Não Gera Xml".
        /// </summary>
        private UserField GetUserFieldXmlServiceStatusToOINV()
        {
            UserField newUserField = new UserField
            {
                SboTableName = "OINV",
                FieldName = "XmlServiceStatus",
                FieldDescription = "Situação do Xml",
                EditSize = 20,
                Type = BoFieldTypes.db_Alpha,
                SubType = BoFldSubTypes.st_None,
                Mandatory = BoYesNoEnum.tNO,
                DefaultValue = "0",
                ValidValues = new Dictionary<string, string>()
                {
                    { "0", "Não definido" },
                    { "1", "Pendente" },
                    { "2", "Enviado" },
                    { "3", "Erro" },
                    { "4", "Não Gera Xml" }
                }
            };

            return newUserField;
        }

        /// <summary>
        /// ODPI copy of the OINV DanfeServiceStatus definition, with the same five keys and labels.
        /// A change to a status code in one builder is not carried over to the other three.
        /// </summary>
        private UserField GetUserFieldDanfeServiceStatusToODPI()
        {
            UserField newUserField = new UserField
            {
                SboTableName = "ODPI",
                FieldName = "DanfeServiceStatus",
                FieldDescription = "Situação do Danfe",
                EditSize = 20,
                Type = BoFieldTypes.db_Alpha,
                SubType = BoFldSubTypes.st_None,
                Mandatory = BoYesNoEnum.tNO,
                DefaultValue = "0",
                ValidValues = new Dictionary<string, string>()
                {
                    { "0", "Não definido" },
                    { "1", "Pendente" },
                    { "2", "Enviado" },
                    { "3", "Erro" },
                    { "4", "Não Gera Danfe" }
                }
            };

            return newUserField;
        }

        /// <summary>
        /// ODPI copy of the OINV XmlServiceStatus definition; only SboTableName differs.
        /// </summary>
        private UserField GetUserFieldXmlServiceStatusToODPI()
        {
            // The keys "0" to "4" are single characters, well within EditSize 20. The default "0"
            // maps to "Não definido".
            UserField newUserField = new UserField
            {
                SboTableName = "ODPI",
                FieldName = "XmlServiceStatus",
                FieldDescription = "Situação do Xml",
                EditSize = 20,
                Type = BoFieldTypes.db_Alpha,
                SubType = BoFldSubTypes.st_None,
                Mandatory = BoYesNoEnum.tNO,
                DefaultValue = "0",
                ValidValues = new Dictionary<string, string>()
                {
                    { "0", "Não definido" },
                    { "1", "Pendente" },
                    { "2", "Enviado" },
                    { "3", "Erro" },
                    { "4", "Não Gera Xml" }
                }
            };

            return newUserField;
        }
    }
}
