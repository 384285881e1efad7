/*
 * Holds a company's approval setup for bank collection: an effective date, how many signatures are
 * required, and the approval lines. The constructor starts Linhas as an empty list, so it can be
 * filled without a null check.
 */
using System;
using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.AdministracoesDeAprovacao
{
    public class AdministracaoAprovacaoCobranca
    {
        public AdministracaoAprovacaoCobranca()
        {
            Linhas = new List<AdministracaoAprovacaoCobrancaLinha>();
        }

        public int Codigo { get; set; }
        public int EmpresaId { get; set; }
        public DateTime DataVigencia { get; set; }
        public int QuantidadeAssinaturas { get; set; }
        public List<AdministracaoAprovacaoCobrancaLinha> Linhas { get; set; }
        public string EmpresaCombo { get; set; }
    }
}
