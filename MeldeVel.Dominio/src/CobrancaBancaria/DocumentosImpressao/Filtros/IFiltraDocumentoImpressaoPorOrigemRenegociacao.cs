/*
 * Filter carrying a flag about renegotiation origin of print documents.
 */
namespace MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao.Filtros
{
    public interface IFiltraDocumentoImpressaoPorOrigemRenegociacao : IFiltraDocumentoImpressao
    {
        bool OrigemRenegociacao { get; set; }
    }
}
