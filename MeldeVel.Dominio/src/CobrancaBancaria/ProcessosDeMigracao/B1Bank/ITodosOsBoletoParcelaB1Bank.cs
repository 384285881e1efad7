/*
 * Reads BoletoParcelaB1Bank entries for a given list of boleto ids.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.ProcessosDeMigracao.B1Bank
{
    public interface ITodosOsBoletoParcelaB1Bank
    {
        List<BoletoParcelaB1Bank> ObterTodosPor(List<int> boletosIds);
    }
}
