/*
 * Base class for migrations that create, remove or change SAP Business One user fields. The
 * constructor resolves an IUserFieldRepository from DefaultKernelBaseForDb, and each helper passes
 * its UserField arguments in array order to the repository's Add, Delete or Update. The repository
 * decides per field whether anything is done.
 */
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes.SBO;

using FluentMigrator;

public abstract class MigrationSbo : MigrationBase, IMigrationSbo
{
    protected MigrationSbo()
    {
        UserFieldRepository = DefaultKernelBaseForDb.Resolve<IUserFieldRepository>(this);
    }

    public void AddUserField(params UserField[] userFields)
    {
        foreach (UserField user in userFields)
            UserFieldRepository.Add(user);
    }

    public void RemoveUserField(params UserField[] userFields)
    {
        foreach (UserField user in userFields)
            UserFieldRepository.Delete(user);
    }

    public void UpdateUserField(params UserField[] userFields)
    {
        foreach (UserField user in userFields)
            UserFieldRepository.Update(user);
    }

    public IUserFieldRepository UserFieldRepository { get; set; }
}
