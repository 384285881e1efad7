/*
 * Adds an optional memo user field, QrCodePix, to the SAP Business One table JDT1, and deletes it
 * on Down using the same definition.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes.SBO;
using SAPbobsCOM;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes;

[Migration(20220304151710L, "Criaçao do Campo QrCodePix na Tabela JDT1")]
public class _20220304151710_Sbo_Criacao_Campos_Usuario_QrCodePix_Na_Tabela_JDT1 : MigrationSbo
{
    public override void Down()
    {
        UserFieldRepository.Delete(GetUserFieldQrCodePixToJDT1());
    }

    public override void Up()
    {
        UserFieldRepository.Add(GetUserFieldQrCodePixToJDT1());
    }

    private UserField GetUserFieldQrCodePixToJDT1()
    {
        var tipoDeUsuario = new UserField
        {
            SboTableName = "JDT1",
            FieldName = "QrCodePix",
            FieldDescription = "QrCode do Pix",
            Type = BoFieldTypes.db_Memo,
            SubType = BoFldSubTypes.st_None,
            Mandatory = BoYesNoEnum.tNO,
            EditSize = 4000
        };

        return tipoDeUsuario;
    }
}
