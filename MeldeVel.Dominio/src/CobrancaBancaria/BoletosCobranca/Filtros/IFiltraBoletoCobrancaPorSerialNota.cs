/*
 * Boleto filter contract with one invoice serial string as its criterion.
 */
namespace MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.Filtros
{
    public interface IFiltraBoletoCobrancaPorSerialNota : IFiltraBoletoCobranca
    {
        string SerialNota { get; set; }
    }
}
