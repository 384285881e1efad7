/*
 * Defines one compile-time constant, the bank name text "BRADESCO".
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco;

public class NomeDoBancoParaCobranca
{
    public const string BRADESCO = "BRADESCO";
}
