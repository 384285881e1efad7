/*
 * Registers a numeric user field on the OINV table through the UserFieldRepository of the
 * MigrationSbo base, instead of through FluentMigrator schema expressions. Up builds the field in
 * GetUserFieldValidaPdfGeradoToOINV and hands it to UserFieldRepository.Add, while Down performs
 * no action.
 */
using System.Collections.Generic;
using FluentMigrator;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes.SBO;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20230215114001, "Criaçao do Campo [U_TX_PDV_NF_21_22_Gerado] na Tabela OINV Implementar validação de PDF gerado: ")]
    public class _20230215114001_Criacao__Campo_Validacao_Pdf_Gerado : MigrationSbo
    {
        public override void Down()
        {
            //não implementado, por enquando tratando apenas a criação
        }

        public override void Up()
        {
            UserFieldRepository.Add(GetUserFieldValidaPdfGeradoToOINV());
        }

        private UserField GetUserFieldValidaPdfGeradoToOINV()
        {
            // .NET defines bool.GetHashCode as 0 for false and 1 for true. The keys are therefore
            // "0" mapped to Não and "1" mapped to Sim, which fit EditSize 1 and DefaultValue "0".
            var validValues = new Dictionary<string, string>{ { $"{false.GetHashCode()}", 
                "Não" },{$"{true.GetHashCode()}","Sim"} };

            // ValidValues starts as an empty dictionary, and the loop below fills it.
            var retorno = new UserField()
            {
                SboTableName = "OINV",
                FieldName = "TX_PDV_NF_21_22_Gerado",
                FieldDescription = "PDF Nota Modelo 21-22 Gerado",
                EditSize = 1,
                Type = SAPbobsCOM.BoFieldTypes.db_Numeric,
                Mandatory = SAPbobsCOM.BoYesNoEnum.tNO,
                DefaultValue = "0",
                ValidValues = new Dictionary<string, string>()
            };
            // Dictionary.Add throws on a repeated key, but the two source keys differ.
            foreach (var validValue in validValues)
                retorno.ValidValues.Add(validValue.Key, validValue.Value);

            return retorno;
        }
    }
}
