/*
 * Reads CarteiraLayoutB1Bank records for a list of carteira code strings.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.ProcessosDeMigracao.B1Bank
{
    public interface ITodosOsCarteiraLayoutB1Bank
    {
        List<CarteiraLayoutB1Bank> ObterPor(List<string> carteirasCodigos);
    }
}
