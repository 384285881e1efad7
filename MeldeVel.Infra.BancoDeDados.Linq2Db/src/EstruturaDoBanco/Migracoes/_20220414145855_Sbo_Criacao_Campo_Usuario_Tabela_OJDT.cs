/*
 * Adds an optional 20-character text user field, IB_NumeroFaturaDDA, to the SAP Business One table
 * OJDT, and deletes it on Down.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes.SBO;
using SAPbobsCOM;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes;

[Migration(20220414145855L, "Criaçao do Campo [IV_IB_NumeroFaturaDDA] na Tabela OJDT")]
public class _20220414145855_Sbo_Criacao_Campo_Usuario_Tabela_OJDT : MigrationSbo
{
    public override void Down()
    {
        UserFieldRepository.Delete(ObterCampoUsuarioNumeroFaturaDdaOPCH());
    }

    public override void Up()
    {
        UserFieldRepository.Add(ObterCampoUsuarioNumeroFaturaDdaOPCH());
    }

    /// <summary>
    /// Both Up and Down call this builder, so they always name the same table, OJDT, and the same
    /// field, IB_NumeroFaturaDDA.
    /// </summary>
    private UserField ObterCampoUsuarioNumeroFaturaDdaOPCH()
    {
        var campoUsuario = new UserField
        {
            SboTableName = "OJDT",
            FieldName = "IB_NumeroFaturaDDA",
            FieldDescription = "Nº da Fatura DDA",
            EditSize = 20,
            Type = BoFieldTypes.db_Alpha,
            SubType = BoFldSubTypes.st_None,
            Mandatory = BoYesNoEnum.tNO,
        };

        return campoUsuario;
    }
}
