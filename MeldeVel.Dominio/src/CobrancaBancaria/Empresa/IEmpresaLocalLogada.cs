namespace MeldeVel.Dominio.CobrancaBancaria.Empresa
{
    /// <summary>
    /// The company the user or service is logged into.
    /// </summary>
    public interface IEmpresaLocalLogada : IEmpresa
    {
    }
}
