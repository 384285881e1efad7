/*
 * Carries the criteria a caller picks for customer installment searches, which
 * ServicoDeParcelasCliente turns into filter objects.
 */
using System;
using System.Collections.Generic;

namespace MeldeVel.Dominio.Pagamentos.ParcelaClientes.Filtros
{
    public class FiltrosParcelasCliente
    {
        /// <summary>
        /// Starts with an empty branch list, so no branch filter is added unless codes are put in.
        /// </summary>
        public FiltrosParcelasCliente()
        {
            CodigosDaFilial = new List<int>();
        }

        public DateTime? DataLancamentoDe { get; set; }

        public DateTime? DataLancamentoAte { get; set; }

        public DateTime? DataVencimentoDe { get; set; }

        public DateTime? DataVencimentoAte { get; set; }

        /// <summary>
        /// Zero or less means no document-number filter.
        /// </summary>
        public int NumeroDoDocumento { get; set; }

        public string CodigoParceiroDeNegocio { get; set; }

        public List<int> CodigosDaFilial { get; set; }

        public bool AgrupaPorParceiro { get; set; }

        public bool PreencherCombos { get; set; }

        public bool FiltrasBloqueioDePagamento { get; set; }

        public bool FiltrasSaldoPositivo { get; set; }
    }
}
