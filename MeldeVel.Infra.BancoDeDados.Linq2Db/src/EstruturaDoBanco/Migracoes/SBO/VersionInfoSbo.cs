using FluentMigrator.Runner.Versioning;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes.SBO
{
    /// <summary>
    /// The versions of the company (SBO) migrations already applied, kept as FluentMigrator's version info.
    /// </summary>
    public interface IVersionInfoSbo : IVersionInfo
    {
    }

    public class VersionInfoSbo : VersionInfo, IVersionInfoSbo
    {
    }
}
