/*
 * Declares queries for customer installments, plain or with positive balance, and filling of
 * combos on results.
 */
using System.Collections.Generic;
using MeldeVel.Dominio.Pagamentos.ParcelaClientes.Filtros;

namespace MeldeVel.Dominio.Pagamentos.ParcelaClientes
{
    public interface IServicoDeParcelasCliente
    {
        List<ParcelaCliente> ObterPor(params IFiltroParcelaCliente[] filtroDaParcelaClientes);
        List<ParcelaCliente> ObterParcelasComSaldoPositivoParaCliente(params IFiltroParcelaCliente[] filtroDaParcelaClientes);

        /// <summary>
        /// This overload takes a FiltrosParcelasCliente model instead of IFiltroParcelaCliente
        /// objects.
        /// </summary>
        List<ParcelaCliente> ObterParcelasComSaldoPositivoParaCliente(FiltrosParcelasCliente filtrosParcelasCliente);
        void PreencherCombos(List<ParcelaCliente> parcelas, bool preencherCombos);
    }
}
