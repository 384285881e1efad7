/*
 * Returns a validation string for one remittance in the given company database.
 */
namespace MeldeVel.Dominio.CobrancaBancaria.RemessasDeCobranca
{
    public interface ITodaValidacaoRemessaCobranca
    {
        string ObterValidacaoRemessa(string companyDb, int remessaId);
    }
}
