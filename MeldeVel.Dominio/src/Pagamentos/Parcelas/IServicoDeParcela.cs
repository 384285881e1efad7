/*
 * Declares the instalment service, which reads instalments by a FiltroDaParcela. It recalculates
 * withheld tax, interest, fine and discount against a list of exchange rates, and loads those
 * amounts from a DDA record. It also looks up instalments linked to a slip number.
 */
using MeldeVel.Dominio.DetalhesDaEmpresas;
using MeldeVel.Dominio.Pagamentos.DDAs;
using MeldeVel.Dominio.Pagamentos.Parcelas.Filtros;
using System;
using System.Collections.Generic;

namespace MeldeVel.Dominio.Pagamentos.Parcelas
{
    public interface IServicoDeParcela
    {
        List<Parcela> ObterPor(FiltroDaParcela filtroDaParcela);
        /// <summary>
        /// Takes an instalment, a field name and the exchange rates and gives back a Parcela. Left
        /// out, the optional arguments mean a non-DDA case that is not a tax without a bar code,
        /// with zero days of delay.
        /// </summary>
        Parcela ObtemNovaParcelaPeloCampo(Parcela parcela, string fieldName, List<TaxaDeCambio> taxasDeCambio, bool ehTributoSemCodBarras = false, int diasAtrasoDda = 0, bool ehDda = false);
        List<Parcela> UpdateParcelaImpostoRetido(List<Parcela> parcelas, List<TaxaDeCambio> taxasDeCambio);
        decimal ObterTotalDeDescontoCondicaoDePagamento(List<Parcela> parcelas, DateTime dataPagamento);
        DateTime ObterDataSugestaoPagamentoDescontoCondicaoPagamento(Parcela parcela, DateTime? dataSugetaoPadrao = null);
        List<Parcela> UpdateParcelaJurosMulta(List<Parcela> parcelas, List<TaxaDeCambio> taxasDeCambio);
        List<Parcela> ObtemParcelaVinculadaAoBoletoPor(int numeroBoleto, bool preencherCombo = false);
        void PreencherComboParcela(List<Parcela> listaDeParcelas, bool preencherCombo);
        List<Parcela> UpdateParcelaDesconto(List<Parcela> parcelas, List<TaxaDeCambio> taxasDeCambio);
        List<Parcela> CarregarJurosMultaDescontoDoDda(List<Parcela> parcelas, Dda ddaSelecionado, List<TaxaDeCambio> taxasDeCambio, bool carregarJurosMultaEDesconto);
    }
}
