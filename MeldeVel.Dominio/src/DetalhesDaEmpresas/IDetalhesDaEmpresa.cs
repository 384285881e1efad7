/*
 * Returns a DetalheDaEmpresa. companyDb is optional and is null when omitted.
 */
namespace MeldeVel.Dominio.DetalhesDaEmpresas
{
    public interface IDetalhesDaEmpresa
    {
        DetalheDaEmpresa Obter(string companyDb = null);
    }
}
