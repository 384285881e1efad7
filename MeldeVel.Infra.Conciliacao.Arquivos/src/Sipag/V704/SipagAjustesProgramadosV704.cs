/*
 * Maps one comma-separated line of programmed adjustments to 24 public string fields through
 * FileHelpers, in declaration order. Every value stays raw text, so dates, amounts and counts must
 * be parsed by whoever reads the record.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Sipag.V704
{
    /// <summary>
    /// FileHelpers matches columns to fields by position and no field is marked quoted, so each
    /// comma starts a new column, and reordering, adding or removing a field shifts every later
    /// column.
    /// </summary>
    [DelimitedRecord(",")]
    public class SipagAjustesProgramadosV704
    {
        public String TipoDeRegistro;
        public String BandeiraDoCartao;
        public String DataDoPagamento;
        public String CodigoDoCliente;
        public String NumeroDoResumoDeVenda;
        public String TipoDeTransacao;
        public String TipoDeResumoDeVenda;
        public String ReferenciaDeVenda;
        public String DataDaTransacao;
        public String NumeroDaParcelaDoComprovanteDeVendas;
        public String TotalDeParcelas;
        public String DataDoAjuste;
        public String NumeroDeControleDoCliente;
        public String NumeroDoCartao;
        public String CodigoDeAutorizacao;
        public String NrDoComprovanteDeVenda;
        public String TipoDoComprovante;
        public String ValorBrutoROC;
        public String ValorAjustado;
        public String ValorBrutoDoAjuste;
        public String DescricaoDoTipoDaTransacao;
        public String TipoDeSolicitacao;
        public String NumeroDoTerminal;
        public String NumDeSeqDoRegistro;
    }
}
