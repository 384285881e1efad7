/*
 * Reads BoletoMigracao records by boleto ids and includes one record per call.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.ProcessosDeMigracao
{
    public interface ITodosOsBoletoMigracao
    {
        List<BoletoMigracao> ObterPor(List<int> boletosIds);

        void Incluir(BoletoMigracao boletosMigracao);
    }
}
