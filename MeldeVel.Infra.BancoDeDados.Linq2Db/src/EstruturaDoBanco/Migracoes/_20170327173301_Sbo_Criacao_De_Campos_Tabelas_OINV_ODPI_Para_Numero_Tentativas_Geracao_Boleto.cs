/*
 * Adds the numeric user-defined field NrTentaGerarBoleto to the OINV and ODPI tables of SAP
 * Business One through UserFieldRepository.Add, OINV first. Each definition is built by its own
 * private method. Down does nothing.
 */
using System;
using FluentMigrator;
using SAPbobsCOM;
using MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes.SBO;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    /// <summary>
    /// Classe de Migração responsável criar o campo definido pelo usuário 
    /// no Sap Business One: [NrTentaGerarBoleto] nas tabelas OINV e ODPI (Nota Fiscal de Saida 
    /// e lançamento de Adiantamento).
    /// </summary>
    [Migration(20170327173301, "Criaçao do Campo [NrTentaGerarBoleto] nas Tabelas OINV e ODPI para controlar o numero de tentativas de geração dos boletos da nota")]
    public class _20170327173301_Sbo_Criacao_De_Campos_Tabelas_OINV_ODPI_Para_Numero_Tentativas_Geracao_Boleto : MigrationSbo
    {
        /// <summary>
        /// Down is empty, so rolling back past version 20170327173301 leaves both fields in place.
        /// </summary>
        public override void Down()
        {
        }

        public override void Up()
        {
            UserFieldRepository.Add(GetUserFieldNrTentaGerarBoletoToOINV());
            UserFieldRepository.Add(GetUserFieldNrTentaGerarBoletoToODPI());
        }

        /// <summary>
        /// The two builders differ only in SboTableName. Both describe an optional db_Numeric field
        /// of EditSize 11.
        /// </summary>
        private UserField GetUserFieldNrTentaGerarBoletoToOINV()
        {
            // The default is written as the text "0", in the same form the alphanumeric user
            // fields in the other migrations use.
            UserField newUserField = new UserField
            {
                SboTableName = "OINV",
                FieldName = "NrTentaGerarBoleto",
                FieldDescription = "Nr.Tent.Geração do Boleto",
                EditSize = 11,
                Type = BoFieldTypes.db_Numeric,
                SubType = BoFldSubTypes.st_None,
                Mandatory = BoYesNoEnum.tNO,
                DefaultValue = "0"
            };

            return newUserField;
        }

        private UserField GetUserFieldNrTentaGerarBoletoToODPI()
        {
            // Keep in step with the OINV builder above. EditSize, type and default are the same,
            // so both tables hold the counter the same way.
            UserField newUserField = new UserField
            {
                SboTableName = "ODPI",
                FieldName = "NrTentaGerarBoleto",
                FieldDescription = "Nr.Tent.Geração do Boleto",
                EditSize = 11,
                Type = BoFieldTypes.db_Numeric,
                SubType = BoFldSubTypes.st_None,
                Mandatory = BoYesNoEnum.tNO,
                DefaultValue = "0"
            };

            return newUserField;
        }
    }
}
