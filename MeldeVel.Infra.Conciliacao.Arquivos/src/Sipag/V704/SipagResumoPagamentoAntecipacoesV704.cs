/*
 * Reads one line into 17 string fields with FileHelpers, in declaration order, with nothing
 * converted while reading. Its field list matches the chargeback receipt request record name for
 * name and in the same order, including CodigoMotivoChargeback. A change to one class's columns
 * therefore has to be made to the other by hand if they are to stay alike.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Sipag.V704
{
    [DelimitedRecord(",")]
    public class SipagResumoPagamentoAntecipacoesV704
    {
        public String TipoDeRegistro;
        public String BandeiraDoCartao;
        public String CodigoDoCliente;
        public String TipoDeTransacao;
        public String DescricaoDaTransacao;
        public String DescricaoTransacaoPagto;
        public String ChargebackComprovanteDeReferencia;
        public String ReferenciaDeVenda;
        public String DataDaTransacao;
        public String DataGeracaoSOC;
        public String NumeroDeControleDoCliente;
        public String NumeroDoCartao;
        public String CodigoDeAutorizacao;
        public String NrComprovanteDeVenda;
        public String ValorBrutoROC;
        public String CodigoMotivoChargeback;
        public String NumDeSeqDoRegistro;
    }
}
