/*
 * Declares the instalment repository reads: open instalments by any set of filters, one open
 * instalment by its key, and instalments linked to one or several slip numbers.
 */
using MeldeVel.Dominio.Pagamentos.Parcelas.Filtros;
using System.Collections.Generic;

namespace MeldeVel.Dominio.Pagamentos.Parcelas
{
    public interface ITodasAsParcelas
    {
        List<Parcela> ObtemAbertaPor(params IFiltroDaParcela[] filtros);
        Parcela ObtemParcelaAbertaPor(IFiltroPorChave chave);
        List<Parcela> ObtemParcelaVinculadaAoBoletoPor(int numeroBoleto);
        List<Parcela> ObtemParcelaVinculadaAoBoletoPor(List<int> numerosBoleto);
    }
}
