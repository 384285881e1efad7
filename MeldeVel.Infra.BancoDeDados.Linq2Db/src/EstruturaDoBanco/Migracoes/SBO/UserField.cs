using SAPbobsCOM;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes.SBO;

using System;
using System.Collections.Generic;
using Infra.Tipos.Extensoes;

public class UserField
{
    private string _fieldName;
    private string _fieldDescription;

    /// <summary>
    /// Tabela Sistema
    /// </summary>
    public string SboTableName { get; set; }

    /// <summary>
    /// Tabela Usuario
    /// </summary>
    public string UserTableName { get; set; }

    /// <summary>
    /// Nome do campo
    /// </summary>
    public string FieldName
    {
        // Limited to 25 characters; a longer name throws here, before the DI API is reached.
        get { return _fieldName; }
        set
        {
            int maxLength = 25;
            if (value.Length > maxLength)
                throw new Exception("Nome {0} para campo de usuário inválido. Informe valor com máximo de 25 caracteres"
                    .Fmt(value));

            _fieldName = value;
        }
    }

    /// <summary>
    /// Descrição do campo
    /// </summary>
    public string FieldDescription
    {
        get { return _fieldDescription; }
        set
        {
            // Limited to 30 characters; the message says "Nome" even though this is the
            // description.
            int maxLength = 30;
            if (value.Length > maxLength)
                throw new Exception("Nome {0} para campo de usuário inválido. Informe valor com máximo de 30 caracteres"
                    .Fmt(value));
            _fieldDescription = value;
        }
    }

    /// <summary>
    /// Tipo do campo
    /// </summary>
    public BoFieldTypes Type { get; set; }

    /// <summary>
    /// Subtipo do campo
    /// </summary>
    public BoFldSubTypes SubType { get; set; }

    /// <summary>
    /// Tamanho do campo de Edição
    /// </summary>
    public int EditSize { get; set; }

    /// <summary>
    /// Caso o campo seja UDP, informa os valores válidos
    /// </summary>
    public Dictionary<string, string> ValidValues { get; set; }

    /// <summary>
    /// Informa se o campo faz referencia a alguma tabela do sistema
    /// </summary>
    public string LinkedTo { get; set; }

    /// <summary>
    /// Informa se o campo faz referencia a alguma UDO do sistema
    /// </summary>
    public string LinkedToUdo { get; set; }

    /// <summary>
    /// Informa valor padrão – usado principalmente pela DLL que apresenta o valor como foi definido
    /// </summary>
    public string DefaultValue { get; set; }

    /// <summary>
    /// Sent on add only; update leaves Mandatory as it is.
    /// </summary>
    public BoYesNoEnum Mandatory { get; set; }

    public string GetTableName()
    {
        return SboTableName ?? "@{0}".Fmt(UserTableName);
    }
}
