/*
 * Binds ComportamentoDaParcelaFechadaEnum to BaseParaEnumerador and declares nothing else.
 */
namespace MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario
{
    using MeldeVel.Dominio.Comum.Enumeradores;

    public class ComportamentoDaParcelaFechada : BaseParaEnumerador<ComportamentoDaParcelaFechadaEnum>
    {
    }
}
