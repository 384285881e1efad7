/*
 * Carries search criteria for remittance lines: a partner code, nullable date bounds for due,
 * issue and payment dates, a payment method, a movement type and several value lists. The
 * constructor makes each list empty rather than null.
 */
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using System;
using System.Collections.Generic;

namespace MeldeVel.Dominio.AdministracoesDeCredito.Remessas.Filtros
{
    public class FiltroAdminCreditoRemessaLinha
    {
        public FiltroAdminCreditoRemessaLinha()
        {
            OperacaoId = new List<int>();
            StatusAdmEnum = new List<AdminCreditoStatusEnum>();
            StatusBoletoEnum = new List<StatusDeBoletoEnum>();

            NossosNumeros = new List<string>();

            BoletosNaoListaveis = new List<int>();
        }

        public string ParceiroCodigo { get; set; }

        /// <summary>
        /// A null bound sets no limit on that side of the range.
        /// </summary>
        public DateTime? VencimentoInicio { get; set; }

        public DateTime? VencimentoFinal { get; set; }

        public DateTime? EmissaoInicio { get; set; }

        public DateTime? PagamentoInicio { get; set; }

        public DateTime? PagamentoFinal { get; set; }

        public DateTime? EmissaoFinal { get; set; }
        public string MeioDePagamento { get; set; }

        public List<int> OperacaoId { get; set; }

        /// <summary>
        /// This is not nullable, so an unset filter reads as 0.
        /// </summary>
        public int TipoMovimentoId { get; set; }

        public List<AdminCreditoStatusEnum> StatusAdmEnum { get; set; }
        
        public List<StatusDeBoletoEnum> StatusBoletoEnum { get; set; }

        public List<string> NossosNumeros { get; set; }

        public List<int> BoletosNaoListaveis { get; set; }
    }
}
