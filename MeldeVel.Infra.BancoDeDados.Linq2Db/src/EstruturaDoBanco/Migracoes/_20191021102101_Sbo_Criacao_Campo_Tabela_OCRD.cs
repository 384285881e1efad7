/*
 * Adds a numeric user field named ImprimirBoleto to the OCRD table of SAP Business One: Up builds
 * the field description and hands it to the UserFieldRepository inherited from MigrationSbo.
 */
using MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes.SBO;
using SAPbobsCOM;
using FluentMigrator;
using System.Collections.Generic;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{

    /// <summary>
    /// FluentMigrator applies migrations in ascending version order, so this one runs before the
    /// INV6 field migration below.
    /// </summary>
    [Migration(20191021102101, "Criação do Campo [ImprimirBoleto] na Tabela OCRD")]
    public class _20191021102101_Sbo_Criacao_Campo_Tabela_OCRD : MigrationSbo
    {
        public override void Down()
        {

        }

        public override void Up()
        {
            UserFieldRepository.Add(GetUserFieldImprimirBoleto(30));
        }

        UserField GetUserFieldImprimirBoleto(int tamanho)
        {
            // Optional numeric field with an edit width of 11, accepting only "1" or "0", with "1"
            // as the default value.
            var userField = new UserField
            {
                SboTableName = "OCRD",
                FieldName = "ImprimirBoleto",
                FieldDescription = "Imprimir Boleto",
                EditSize = 11,
                Type = BoFieldTypes.db_Numeric,
                SubType = BoFldSubTypes.st_None,
                Mandatory = BoYesNoEnum.tNO,
                ValidValues = new Dictionary<string, string>
                {
                    { "1", "Sim"},
                    { "0", "Não" }
                },
                DefaultValue = "1"
            };
            return userField;
        }
    }
}
