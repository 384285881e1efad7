/*
 * Filter narrowing print documents by a partner group string.
 */
namespace MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao.Filtros
{
    public interface IFiltraDocumentoImpressaoPorGrupoParceiro : IFiltraDocumentoImpressao
    {
        string GrupoDoParceiro { get; set; }
    }
}
