/*
 * Creates and removes SAP Business One user tables through the UserTablesMD metadata object. Both
 * operations first check OUTB, so adding a table that exists, or deleting one that is missing,
 * does nothing. The metadata COM object is released in a finally block, so it is freed even when
 * the SDK call throws.
 */
using System;
using System.Collections.Generic;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.Tipos.Extensoes;
using SAPbobsCOM;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes.SBO
{
    public class UserTableRepository : ITableUserRepository
    {
        private readonly ISboCompany<ICompany> _company;

        public UserTableRepository(ISboCompany<ICompany> company)
        {
            _company = company;
        }

        public Boolean TableExists(String tableName)
        {
            // Null becomes an empty name, and single quotes are doubled so the name stays inside
            // the SQL string literal.
            String safeTableName = (tableName ?? String.Empty).Replace("'", "''");
            // The query selects the constant 1 for each matching OUTB row, so a result above zero
            // means the table is registered.
            Int32 count = _company.EmpresaSboLogada.SqlExecuteScalar<Int32>("SELECT 1 FROM OUTB WHERE TableName = '{0}'".Fmt(safeTableName));
            return count > 0;
        }

        public void AddTable(UserTable userField)
        {
            if (!TableExists(userField.TableName))
                AddUserTable(userField);
        }

        private void AddUserTable(UserTable userField)
        {
            UserTablesMD userTableMd = _company.EmpresaSboLogada.GetUserTableMd();

            try
            {
                userTableMd.TableName = userField.TableName;
                userTableMd.TableDescription = userField.TableDescription;
                userTableMd.TableType = userField.TableType;

                // The SDK signals failure with a nonzero return. ThrowExceptionForLastError turns
                // the company's last error into an exception before the finally block releases the
                // object.
                if (userTableMd.Add() != 0)
                    _company.EmpresaSboLogada.ThrowExceptionForLastError("Criação de Tabela de Usuário ");
            }
            finally
            {
                userTableMd.ReleaseCom();
            }
        }

        public void DeleteTable(String tableName)
        {
            if (!TableExists(tableName)) return;

            UserTablesMD userTableMd = _company.EmpresaSboLogada.GetUserTableMd();

            try
            {
                // If the metadata cannot be loaded by key, the method returns quietly instead of
                // raising an error.
                if (!userTableMd.GetByKey(tableName)) return;

                if (userTableMd.Remove() != 0)
                    _company.EmpresaSboLogada.ThrowExceptionForLastError("Remoção da Tabela de Usuário ");
            }
            finally
            {
                userTableMd.ReleaseCom();
            }
        }
    }
}
