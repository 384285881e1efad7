/*
 * Reads CarteiraLayoutLinhaB1Bank rows for a list of layout code strings.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.ProcessosDeMigracao.B1Bank
{
    public interface ITodosOsCarteiraLayoutLinhaB1Bank
    {
        List<CarteiraLayoutLinhaB1Bank> ObterPor(List<string> layoutsCodigos);
    }
}
