using System.Collections.Generic;
using FluentMigrator;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes.SBO
{
    /// <summary>
    /// User fields of the company's tables, kept through the DI API.
    /// </summary>
    public interface IUserFieldRepository
    {
        bool ColumnExists(string tableName, string fieldName);
        void Add(UserField userField);
        void Delete(UserField userField);
        void Update(UserField userField);
        int GetFieldId(string tableName, string fieldName);
    }

    /// <summary>
    /// User tables of the company, kept through the DI API.
    /// </summary>
    public interface ITableUserRepository
    {
        bool TableExists(string tableName);
        void AddTable(UserTable userField);
        void DeleteTable(string tableName);
    }

    /// <summary>
    /// The rows of the version user table.
    /// </summary>
    public interface IVersionRepositorySbo
    {
        List<VersionRow> GetAll();
        void Add(VersionRow versionRow);
    }

    /// <summary>
    /// The name templates ({0}) of the add-on's user tables and fields.
    /// </summary>
    public interface IDefaultNamespace
    {
        string TableNameBase { get; }
        string FieldName { get; }
    }

    /// <summary>
    /// A migration of the company's user fields.
    /// </summary>
    public interface IMigrationSbo : IMigration
    {
    }

    /// <summary>
    /// What the runner knows of one company migration.
    /// </summary>
    public interface IMigrationInfoSbo
    {
        string Description { get; }
        long Version { get; }
        IMigrationSbo Migration { get; }
        object Trait(string name);
        bool HasTrait(string name);
        string GetName();
    }
}
