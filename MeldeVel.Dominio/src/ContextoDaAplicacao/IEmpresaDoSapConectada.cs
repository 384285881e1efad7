/*
 * Logged-in company contract extended with database flavour flags. IsSqlServer is read-only, while
 * IsHana is settable.
 */
namespace MeldeVel.Dominio.ContextoDaAplicacao
{
    public interface IEmpresaDoSapConectada : IEmpresaLogada
    {
        bool IsHana { get; set; }
        bool IsSqlServer { get; }
        bool AmbienteCloud { get; set; }
    }
}
