/*
 * Creates, updates and removes SAP Business One user-defined fields through the DI API's
 * UserFieldsMD object, guarded by lookups in the CUFD table. Add, Delete and Update first ask
 * ColumnExists and only then call the matching private method, so adding an existing field, or
 * deleting or updating a missing one, does nothing. Each method opens its own scope with
 * _controleDeTransacao.Crie, gets the company for the connected SAP company and user, and calls
 * Complete only after its work succeeds. The private methods release UserFieldsMD in a finally
 * block and raise DI API failures through ThrowExceptionForLastError, except for one error code
 * that the update path ignores.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.Tipos.Extensoes;
using SAPbobsCOM;
using Company = SAPbobsCOM.Company;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes.SBO;

public class UserFieldRepository : IUserFieldRepository
{
    private readonly IEmpresaDoSapConectada _empresaDoSapConectada;
    private readonly IUsuarioConectado _usuarioConectado;
    private readonly IControleDeTransacao _controleDeTransacao;

    public UserFieldRepository(IControleDeTransacao controleDeTransacao, IEmpresaDoSapConectada empresaDoSapConectada, IUsuarioConectado usuarioConectado)
    {
        _empresaDoSapConectada = empresaDoSapConectada;
        _usuarioConectado = usuarioConectado;
        _controleDeTransacao = controleDeTransacao;
    }

    public bool ColumnExists(string tableName, string fieldName)
    {
        // Counts CUFD rows for the alias under the given table id or under the same id with "@"
        // prepended, so "OCRD" matches OCRD or @OCRD. Single quotes are doubled before the values
        // are formatted into the query.
        var sql =
            "Select Count('A') AS Count From CUFD Where (\"TableID\" = '{0}' OR \"TableID\" = '@{0}') And \"AliasID\" = '{1}'"
                .Fmt(tableName?.Replace("'", "''"), fieldName?.Replace("'", "''"));

        using var controlador = _controleDeTransacao.Crie();
        var sboCompany = controlador.Company<ICompany>(_empresaDoSapConectada, _usuarioConectado);
        var result = sboCompany.SqlExecuteScalar<int>(sql);
        controlador.Complete();

        // SqlExecuteScalar yields 0 when no row comes back, which also reads as absent.
        return result != 0;
    }

    /// <summary>
    /// The table name comes from GetTableName(), which is SboTableName when that is set and "@"
    /// plus UserTableName otherwise.
    /// </summary>
    public void Add(UserField userField)
    {
        if (!ColumnExists(userField.GetTableName(), userField.FieldName))
            AddUserField(userField);
    }

    public void Delete(UserField userField)
    {
        if (ColumnExists(userField.GetTableName(), userField.FieldName))
            DeleteUserField(userField);
    }

    public void Update(UserField userField)
    {
        if (ColumnExists(userField.GetTableName(), userField.FieldName))
            UpdateUserField(userField);
    }

    public int GetFieldId(string tableName, string fieldName)
    {
        // Unlike ColumnExists, only the exact TableID matches here. When no row is found,
        // SqlExecuteScalar returns 0, and that value goes on to GetByKey.
        var sql = "Select \"FieldID\" AS Count From CUFD Where (\"TableID\" = '{0}') And \"AliasID\" = '{1}'"
            .Fmt(tableName?.Replace("'", "''"), fieldName?.Replace("'", "''"));

        using var controlador = _controleDeTransacao.Crie();
        var sboCompany = controlador.Company<ICompany>(_empresaDoSapConectada, _usuarioConectado);
        var result = sboCompany.SqlExecuteScalar<int>(sql);
        controlador.Complete();
        return result;
    }

    private void UpdateUserField(UserField userField)
    {
        using var controlador = _controleDeTransacao.Crie();
        var sboCompany = controlador.Company<ICompany>(_empresaDoSapConectada, _usuarioConectado);
        var fieldMd = sboCompany.GetUserFieldMd();
        try
        {
            // GetFieldId opens its own scope while this method's scope is still open. The field is
            // loaded by table name and FieldID before any property is set, because Update writes
            // back the record that GetByKey loaded.
            var idField = GetFieldId(userField.GetTableName(), userField.FieldName);
            if (!fieldMd.GetByKey(userField.GetTableName(), idField))
                throw new Exception(
                    "Não foi encontrado o campo [{0}] na tabela [{1}]".Fmt(userField.FieldName,
                        userField.GetTableName()));

            // Only non-blank strings and a nonzero EditSize overwrite stored values. Blanks and
            // zero keep the current settings, so this path cannot clear a link, description or
            // default.
            if (!string.IsNullOrWhiteSpace(userField.LinkedTo))
            {
                fieldMd.LinkedTable = userField.LinkedTo;
            }

            if (!string.IsNullOrWhiteSpace(userField.LinkedToUdo))
            {
                fieldMd.LinkedUDO = userField.LinkedToUdo;
            }

            if (!string.IsNullOrWhiteSpace(userField.FieldDescription))
            {
                fieldMd.Description = userField.FieldDescription;
            }

            if (userField.EditSize != 0)
                fieldMd.EditSize = userField.EditSize;

            if (!string.IsNullOrWhiteSpace(userField.DefaultValue))
                fieldMd.DefaultValue = userField.DefaultValue;

            if (userField.ValidValues != null)
            {
                for (int i = 0; i < userField.ValidValues.Count; i++)
                {
                    if (fieldMd.ValidValues.Count > i)
                    {
                        fieldMd.ValidValues.SetCurrentLine(i);
                        fieldMd.ValidValues.Value = userField.ValidValues.Keys.ElementAt(i);

                        fieldMd.ValidValues.Description = userField.ValidValues[userField.ValidValues.Keys.ElementAt(i)];
                    }
                    else
                    {
                        fieldMd.ValidValues.Add();
                        fieldMd.ValidValues.Value = userField.ValidValues.Keys.ElementAt(i);

                        fieldMd.ValidValues.Description = userField.ValidValues[userField.ValidValues.Keys.ElementAt(i)];
                    }
                }
            }

            if (fieldMd.Update() != 0)
            {
                string msg = "Atualização do Campo de Usuário [{0}:{1}]"
                    .Fmt(userField.GetTableName(), userField.FieldName);

                // A failed Update whose last error code is -5002 is not thrown, and the method
                // goes on to Complete as it would after success.
                if (sboCompany.GetLastErrorCode() != -5002)
                {
                    sboCompany.ThrowExceptionForLastError(msg);
                }
            }

            // Reached only when nothing threw. An exception skips Complete before the scope is
            // disposed.
            controlador.Complete();
        }
        finally
        {
            fieldMd.ReleaseCom();
        }
    }

    private void DeleteUserField(UserField userField)
    {
        using var controlador = _controleDeTransacao.Crie();
        var sboCompany = controlador.Company<ICompany>(_empresaDoSapConectada, _usuarioConectado);
        var fieldMd = sboCompany.GetUserFieldMd();
        try
        {
            var idField = GetFieldId(userField.GetTableName(), userField.FieldName);

            // Throws when the field cannot be loaded by table name and id, even though
            // ColumnExists found it.
            if (!fieldMd.GetByKey(userField.GetTableName(), idField))
                throw new Exception(
                    "Não foi encontrado o campo [{0}] na tabela [{1}]".Fmt(userField.FieldName,
                        userField.GetTableName()));

            // Unlike the update path, every error code from Remove is thrown.
            if (fieldMd.Remove() != 0)
            {
                string msg = "Remover do Campo de Usuário [{0}:{1}]".Fmt(userField.GetTableName(), userField.FieldName);
                sboCompany.ThrowExceptionForLastError(msg);
            }

            controlador.Complete();
        }
        finally
        {
            fieldMd.ReleaseCom();
        }
    }

    /// <summary>
    /// TableName, Name, Description, Type and Mandatory are always set. The optional settings below
    /// are applied only when nonzero or non-blank, so zero or blank keeps the DI API default.
    /// </summary>
    private void AddUserField(UserField userField)
    {
        using var controlador = _controleDeTransacao.Crie();
        var sboCompany = controlador.Company<ICompany>(_empresaDoSapConectada, _usuarioConectado);
        var fieldMd = sboCompany.GetUserFieldMd();
        try
        {
            fieldMd.TableName = userField.GetTableName();
            fieldMd.Name = userField.FieldName;
            fieldMd.Description = userField.FieldDescription;
            fieldMd.Type = userField.Type;
            fieldMd.Mandatory = userField.Mandatory;

            if (!string.IsNullOrWhiteSpace(userField.LinkedTo))
            {
                fieldMd.LinkedTable = userField.LinkedTo;
            }

            if (!string.IsNullOrWhiteSpace(userField.LinkedToUdo))
            {
                fieldMd.LinkedUDO = userField.LinkedToUdo;
            }

            if (userField.SubType != 0)
                fieldMd.SubType = userField.SubType;

            if (userField.EditSize != 0)
                fieldMd.EditSize = userField.EditSize;

            if (!string.IsNullOrWhiteSpace(userField.DefaultValue))
                fieldMd.DefaultValue = userField.DefaultValue;

            if (userField.ValidValues != null)
            {
                bool first = true;
                foreach (var kvp in userField.ValidValues)
                {
                    // The first pair fills the line the collection already exposes, and Add is
                    // called only before each later pair, so 3 pairs mean 2 Add calls.
                    if (first) first = false;
                    else fieldMd.ValidValues.Add();

                    fieldMd.ValidValues.Value = kvp.Key;
                    fieldMd.ValidValues.Description = kvp.Value;
                }
            }

            if (fieldMd.Add() != 0)
            {
                string msg = "Criação de Campo de Usuário [{0} - {1}]"
                    .Fmt(userField.GetTableName(), userField.FieldName);
                sboCompany.ThrowExceptionForLastError(msg);
            }

            controlador.Complete();
        }
        finally
        {
            fieldMd.ReleaseCom();
        }
    }
}
