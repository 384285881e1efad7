/*
 * Reads one anticipation payment detail line into nine string fields in declaration order: the
 * receivable's value, discount and identifier, and the accrediting entity's name and tax number,
 * all as unconverted text.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Sipag.V704
{
    [DelimitedRecord(",")]
    public class SipagDetalhamentoPagamentoAntecipacoesV704
    {
        public String TipoDeRegistro;
        public String NumeroCPF_CNPJ;
        public String DataPagamentoOriginal;
        public String ValorDaUnidadeRecebivel;
        public String ValorDoDesconto;
        public String IDdoRecebivel;
        public String NomeDaCredenciadora;
        public String CPFCNPJDaCredenciadora;
        public String NumDeSeqDoRegistro;
    }
}
