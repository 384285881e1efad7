/*
 * Boleto lookups take Int32 keys, while IServicoDePagamento uses long ids, so passing those ids
 * here needs an explicit cast that can truncate.
 */
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos.Filtros;
using System;
using System.Collections.Generic;

namespace MeldeVel.Dominio.Pagamentos.Administracoes.Boletos
{
    public interface ITodosOsBoletos
    {
        List<Boleto> ObterBoletosPor(params IFiltroBoleto[] filtros);
        Boleto ObterPor(Int32 boeKey);
        List<Boleto> ObterPor(List<Int32> boletoIds);
        Int32 ObterChaveBoleto(Int32 numeroBoleto);
        Int32 ObterNumeroBoleto(Int32 chaveBoleto);
    }
}
