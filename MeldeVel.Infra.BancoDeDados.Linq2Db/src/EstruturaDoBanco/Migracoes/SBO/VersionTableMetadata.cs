/*
 * Describes the SBO version table and its three user fields, which are all built once in the
 * constructor and exposed read-only. Table and field names come from filling the IDefaultNamespace
 * format patterns with Fmt. Each field carries the table name, so fields and table stay linked.
 * VersionRepositorySbo uses these names to read and write version rows.
 */
using System;
using MeldeVel.Infra.Tipos.Extensoes;
using SAPbobsCOM;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes.SBO
{
    public class VersionTableMetadata
    {
        private IDefaultNamespace _defaultNamespace;
        private readonly UserTable _versionInfoTable;
        private readonly UserField _version;

        private readonly UserField _dateApplyOn;
        private readonly UserField _dateTimeApplyOn;

        public VersionTableMetadata(IDefaultNamespace defaultNamespace)
        {
            _defaultNamespace = defaultNamespace;
            // TableNameBase is a format pattern. Fmt fills it with "VersionInfo" for the name and
            // with the description text for the description.
            _versionInfoTable = new UserTable()
            {
                TableName = _defaultNamespace.TableNameBase.Fmt("VersionInfo"),
                TableDescription = _defaultNamespace.TableNameBase.Fmt("Versionamento do Banco"),
                TableType = BoUTBTableType.bott_NoObject,
            };

            // A db_Date field with the st_Time subtype stores the time of day when a migration was
            // applied.
            _dateTimeApplyOn = new UserField
            {
                UserTableName = _versionInfoTable.TableName,
                FieldName = _defaultNamespace.FieldName.Fmt("TimeApplyOn"),
                Type = BoFieldTypes.db_Date,
                SubType = BoFldSubTypes.st_Time,
                Mandatory = BoYesNoEnum.tYES,
            };

            // A required date-only field for the day a migration was applied.
            _dateApplyOn = new UserField
            {
                UserTableName = _versionInfoTable.TableName,
                FieldName = _defaultNamespace.FieldName.Fmt("DateApplyOn"),
                Type = BoFieldTypes.db_Date,
                EditSize = 60,
                Mandatory = BoYesNoEnum.tYES,
            };

            // The version is stored as alphanumeric text of up to 60 characters. For this reason
            // the repository writes it as an invariant-culture string, not as a number.
            _version = new UserField
            {
                UserTableName = _versionInfoTable.TableName,
                FieldName = _defaultNamespace.FieldName.Fmt("Version"),
                Type = BoFieldTypes.db_Alpha,
                EditSize = 60,
                Mandatory = BoYesNoEnum.tYES,
            };
        }

        public UserTable UserTable => _versionInfoTable;

        public UserField VersionUserField => _version;

        public UserField DateApplyUserField => _dateApplyOn;

        public UserField DateTimeApplyUserField => _dateTimeApplyOn;
    }
}
