/*
 * Declares a lookup of UtilizacaoNotaFiscalSap records with an optional EmpresaLocal that defaults
 * to null.
 */
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using System.Collections.Generic;

namespace MeldeVel.Dominio.Sbo.Utilizacoes
{
    public interface ITodasAsUtilizacaoNotaFiscalSap
    {
        List<UtilizacaoNotaFiscalSap> ObterTodas(EmpresaLocal empresaLocal = null);
    }
}
