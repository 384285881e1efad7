/*
 * Reads and writes migration version rows in the SBO user table described by VersionTableMetadata.
 * GetAll runs a query over the whole table and maps each record to a VersionRow. Add inserts a
 * single row through the UserTables API. Both methods release their COM object in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.InteropServices;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.Tipos.Extensoes;
using SAPbobsCOM;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes.SBO
{
    public class VersionRepositorySbo : IVersionRepositorySbo
    {
        private readonly ISboCompany<ICompany> _company;
        private readonly VersionTableMetadata _versionTableMetadata;

        public VersionRepositorySbo(ISboCompany<ICompany> company, VersionTableMetadata versionTableMetadata)
        {
            _company = company;
            _versionTableMetadata = versionTableMetadata;
        }

        public List<VersionRow> GetAll()
        {
            Recordset recordset = _company.EmpresaSboLogada.GetBusinessObject(BoObjectTypes.BoRecordset) as Recordset;

            try
            {
                // SBO user tables are addressed in SQL by their name with an @ prefix.
                recordset.DoQuery("SELECT * FROM @{0}".Fmt(_versionTableMetadata.UserTable.TableName));

                List<VersionRow> migrationLogs = new List<VersionRow>();

                recordset.MoveFirst();
                // Walks the recordset until EoF. An empty table yields an empty list, not null.
                while (!recordset.EoF)
                {
                    VersionRow versionRow = new VersionRow
                    {
                        Version = recordset.GetValue<Int64>(_versionTableMetadata.VersionUserField.FieldName),
                        DateApplyOn = recordset.GetValue<DateTime>(_versionTableMetadata.DateApplyUserField.FieldName)
                    };

                    migrationLogs.Add(versionRow);
                    recordset.MoveNext();
                }

                return migrationLogs;
            }
            finally
            {
                // The as cast yields null if the business object is not a Recordset, so the
                // release is guarded.
                if (recordset != null)
                    recordset.ReleaseCom();
            }
        }

        public void Add(VersionRow versionRow)
        {
            SAPbobsCOM.UserTable userTable = _company.EmpresaSboLogada.UserTables.Item(_versionTableMetadata.UserTable.TableName);

            try
            {
                // The invariant culture keeps group separators out of the number. For example,
                // version 20180316074201 becomes "20180316074201". Code is the row key of the user
                // table, so storing a version that already exists makes Add return nonzero and
                // throw.
                userTable.Code = versionRow.Version.ToString(CultureInfo.InvariantCulture);
                userTable.Name = versionRow.Version.ToString(CultureInfo.InvariantCulture);

                userTable.UserFields.SetUserField(_versionTableMetadata.VersionUserField.FieldName, versionRow.Version.ToString(CultureInfo.InvariantCulture));
                // The same DateApplyOn value goes into the date field and into the time-subtype
                // field. This way both the day and the time of day are kept.
                userTable.UserFields.SetUserField(_versionTableMetadata.DateApplyUserField.FieldName, versionRow.DateApplyOn);
                userTable.UserFields.SetUserField(_versionTableMetadata.DateTimeApplyUserField.FieldName, versionRow.DateApplyOn);

                if (userTable.Add() != 0) _company.EmpresaSboLogada.ThrowExceptionForLastError("Criação de Campo de Usuário ");
            }
            finally
            {
                userTable.ReleaseCom();
            }
        }
    }

    /// <summary>
    /// One applied migration: its version number and when it was applied. Description is not read
    /// or written by VersionRepositorySbo.
    /// </summary>
    public class VersionRow
    {
        public Int64 Version { get; set; }
        public String Description { get; set; }
        public DateTime DateApplyOn { get; set; }
    }
}
