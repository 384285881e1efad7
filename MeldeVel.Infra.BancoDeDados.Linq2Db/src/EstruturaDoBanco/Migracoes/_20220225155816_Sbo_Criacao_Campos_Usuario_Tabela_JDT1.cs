/*
 * Creates two optional text user fields, CodigoBarras and LinhaDigitavel, on the SAP Business One
 * table JDT1, each 60 characters wide. Up adds them and Down deletes them, both in the same order.
 * Each definition comes from its own builder method, so Add and Delete always describe the field
 * the same way.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes.SBO;
using SAPbobsCOM;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes;

[Migration(20220225155816L, "Criação de Campos de Usuário de Codigo de Barras e Linha Digitavel na tabela JDT1 no Sap")]
public class _20220225155816_Sbo_Criacao_Campos_Usuario_Tabela_JDT1 : MigrationSbo
{
    public override void Down()
    {
        UserFieldRepository.Delete(GetUserFieldCodigoDeBarrasToJDT1());
        UserFieldRepository.Delete(GetUserFieldLinhaDigitavelToJDT1());
    }

    public override void Up()
    {
        UserFieldRepository.Add(GetUserFieldCodigoDeBarrasToJDT1());
        UserFieldRepository.Add(GetUserFieldLinhaDigitavelToJDT1());
    }

    /// <summary>
    /// The field is alphanumeric, 60 characters wide and not mandatory, and it has no list of valid
    /// values or default.
    /// </summary>
    private UserField GetUserFieldCodigoDeBarrasToJDT1()
    {
        var tipoDeUsuario = new UserField
        {
            SboTableName = "JDT1",
            FieldName = "CodigoBarras",
            FieldDescription = "Código de Barras",
            EditSize = 60,
            Type = BoFieldTypes.db_Alpha,
            SubType = BoFldSubTypes.st_None,
            Mandatory = BoYesNoEnum.tNO,
        };

        return tipoDeUsuario;
    }

    /// <summary>
    /// The definition matches the barcode field except for its name and description.
    /// </summary>
    private UserField GetUserFieldLinhaDigitavelToJDT1()
    {
        var tipoDeUsuario = new UserField
        {
            SboTableName = "JDT1",
            FieldName = "LinhaDigitavel",
            FieldDescription = "Linha Digitável",
            EditSize = 60,
            Type = BoFieldTypes.db_Alpha,
            SubType = BoFldSubTypes.st_None,
            Mandatory = BoYesNoEnum.tNO,
        };

        return tipoDeUsuario;
    }
}
