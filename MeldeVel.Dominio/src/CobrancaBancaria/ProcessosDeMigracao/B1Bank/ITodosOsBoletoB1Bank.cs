/*
 * Reads BoletoB1Bank records by one code, a list of codes, or an array of IFiltroBoletoB1Bank
 * filters.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.ProcessosDeMigracao.B1Bank
{
    public interface ITodosOsBoletoB1Bank
    {
        BoletoB1Bank ObterPor(int codigo);

        List<BoletoB1Bank> ObterPor(List<int> codigos);

        List<BoletoB1Bank> ObterPor(Filtros.IFiltroBoletoB1Bank[] filtros);
    }
}
