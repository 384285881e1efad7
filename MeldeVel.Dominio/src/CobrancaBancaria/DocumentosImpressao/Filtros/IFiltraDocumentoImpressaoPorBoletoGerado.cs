/*
 * Filter carrying a flag about generated boletos for print documents.
 */
namespace MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao.Filtros
{
    public interface IFiltraDocumentoImpressaoPorBoletoGerado : IFiltraDocumentoImpressao
    {
        bool BoletosGerado { get; set; }
    }
}
