namespace MeldeVel.Dominio.CobrancaBancaria.Empresa
{
    /// <summary>
    /// The local company's settings, as bound in the programs' kernels.
    /// </summary>
    public interface IEmpresaLocal : IEmpresa
    {
    }
}
