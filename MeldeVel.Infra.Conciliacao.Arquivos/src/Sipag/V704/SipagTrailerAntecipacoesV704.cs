/*
 * Maps the closing line of the anticipation block to seven string fields in declaration order. The
 * payment and discount totals are raw text that nothing here sums or checks.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Sipag.V704
{
    [DelimitedRecord(",")]
    public class SipagTrailerAntecipacoesV704
    {
        public String TipoDeRegistro;
        public String DataProcessamento;
        public String CodigoDoCliente;
        public String Assignment;
        public String TotalDeValorPagamento;
        public String TotalDeValorDesconto;
        public String NumDeSeqDoRegistro;
    }
}
