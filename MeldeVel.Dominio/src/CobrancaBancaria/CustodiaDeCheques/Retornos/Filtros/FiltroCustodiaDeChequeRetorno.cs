/*
 * Holds the criteria for querying cheque custody returns: contract, an optional file date range
 * with nullable bounds, and return status.
 */
using System;

namespace MeldeVel.Dominio.CobrancaBancaria.CustodiaDeCheques.Retornos.Filtros
{
    public class FiltroCustodiaDeChequeRetorno
    {
        public int ContratoId { get; set; }
        public DateTime? DataArquivoDe { get; set; }
        public DateTime? DataArquivoAte { get; set; }
        public CustodiaDeChequeRetornoStatusEnum StatusEnum { get; set; }
    }
}
