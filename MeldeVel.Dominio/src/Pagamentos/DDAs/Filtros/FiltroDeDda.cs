/*
 * Carries the criteria for selecting DDA records: status, due-date range, branch codes, contract,
 * supplier and process. The constructor starts CodigosDeFilial empty so items can be added at
 * once; unset dates stay DateTime.MinValue.
 */
using System;
using System.Collections.Generic;

namespace MeldeVel.Dominio.Pagamentos.DDAs.Filtros
{
    public class FiltroDeDda
    {
        public FiltroDeDda()
        {
            this.CodigosDeFilial = new List<int>();
        }

        public int StatusId { get; set; }
        public DateTime DataVencimentoDe { get; set; }
        public DateTime DataVencimentoAte { get; set; }
        public List<int> CodigosDeFilial { get; set; }
        public int CodigoDoContrato { get; set; }
        public string CodegoFornecedor { get; set; }
        public ProcessoDdaServicoEnum ProcessoDdaServicoEnum { get; set; }
        public bool PreencherCombo { get; set; }



    }//End
}
