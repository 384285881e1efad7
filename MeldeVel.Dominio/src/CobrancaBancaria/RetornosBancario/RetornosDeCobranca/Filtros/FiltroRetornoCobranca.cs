/*
 * Criteria object for querying collection returns: a contract, an optional date range, a status
 * and a flag that defaults to false.
 */
using System;

namespace MeldeVel.Dominio.CobrancaBancaria.RetornosBancario.RetornosDeCobranca.Filtros
{
    public class FiltroRetornoCobranca
    {
        public int ContratoId { get; set; }
        public DateTime? DataInicio { get; set; }
        public DateTime? DataFinal { get; set; }
        public RetornoCobrancaStatusEnum StatusEnum { get; set; }
        public bool PreencherCombo { get; set; } = false;
    }
}
