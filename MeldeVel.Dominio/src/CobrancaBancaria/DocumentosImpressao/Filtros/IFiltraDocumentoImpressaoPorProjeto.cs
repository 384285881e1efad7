/*
 * Filter narrowing print documents by a project string.
 */
namespace MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao.Filtros
{
    public interface IFiltraDocumentoImpressaoPorProjeto : IFiltraDocumentoImpressao
    {
        string Projeto { get; set; }
    }
}
