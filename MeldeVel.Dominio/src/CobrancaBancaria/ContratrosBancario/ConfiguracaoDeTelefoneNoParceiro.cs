/*
 * Specializes BaseParaEnumerador for ConfiguracaoDeTelefoneNoParceiroEnum; the class body is
 * empty.
 */
namespace MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario
{
    using MeldeVel.Dominio.Comum.Enumeradores;

    public class ConfiguracaoDeTelefoneNoParceiro : BaseParaEnumerador<ConfiguracaoDeTelefoneNoParceiroEnum>
    {
    }
}
