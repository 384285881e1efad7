/*
 * Adds an optional text user field, TipoDeJurosId, to the SAP Business One table VPM2, or removes
 * it again on rollback. GetUserFieldTipoDeJuros builds the field definition, and both Up and Down
 * hand it to UserFieldRepository. The allowed values come from ObterValoresValidos, which lists
 * the members of ParcelaTipoDeJurosEnum.
 */
using FluentMigrator;
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Dominio.Pagamentos.Parcelas;
using MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes.SBO;
using MeldeVel.Infra.Tipos.Extensoes;
using SAPbobsCOM;
using System.Collections.Generic;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes;

[Migration(20220215170654L, "Criaçao do Campo [U_TipoDeJurosId] na Tabela VPM2")]
public class _20220215170654_Sbo_Criacao_Campos_de_Usuario_Tabela_VPM2 : MigrationSbo
{
    public override void Down()
    {
        // The full definition is rebuilt here, so Delete receives the same table and field name
        // that Add used.
        UserFieldRepository.Delete(GetUserFieldTipoDeJuros());
    }

    public override void Up()
    {
        UserFieldRepository.Add(GetUserFieldTipoDeJuros());
    }

    private UserField GetUserFieldTipoDeJuros()
    {
        var validos = ObterValoresValidos();

        var tipoDeCasamentoIBrCampoUsuario = new UserField
        {
            SboTableName = "VPM2",
            FieldName = "TipoDeJurosId",
            FieldDescription = "Tipo de Juros",
            Mandatory = BoYesNoEnum.tNO,
            EditSize = 7,
            SubType = BoFldSubTypes.st_None,
            Type = BoFieldTypes.db_Alpha,
            ValidValues = validos,
            DefaultValue = ParcelaTipoDeJurosEnum.Pre.To<int>().ToString()
        };

        return tipoDeCasamentoIBrCampoUsuario;
    }

    /// <summary>
    /// Each key is an enum ID converted to int and then to text, and each value is its description.
    /// Dictionary.Add throws if two entries produce the same key.
    /// </summary>
    private Dictionary<string, string> ObterValoresValidos()
    {
        var validos = new Dictionary<string, string>();

        var serviceTipoDeRealObterTodos = DefaultKernelBaseForDb.Resolve<ITodosOsEnumeradores>(this);

        var result = serviceTipoDeRealObterTodos.ObterTodos<ParcelaTipoDeJurosEnum>();

        foreach (var validacao in result)
            validos.Add(validacao.ID.To<int>().ToString(), validacao.Description);

        return validos;
    }
}
