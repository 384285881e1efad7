/*
 * Declares the filters over partner contacts. Each derived interface holds one text criterion:
 * partner code, e-mail, phone or mobile number. The base method turns that criterion into an
 * expression tree over ParceiroContato.
 */
using System;
using System.Linq.Expressions;

namespace MeldeVel.Dominio.Parceiros.Filtros
{
    public interface IFiltroParceiroContato
    {
        Expression<Func<ParceiroContato, bool>> ObterExpressaoLambdaParaFiltro();
    }

    public interface IFiltroParceiroContatoPorParceiroCodigo : IFiltroParceiroContato
    {
        string ParceiroCodigo { get; set; }
    }

    public interface IFiltroParceiroContatoPorEmail : IFiltroParceiroContato
    {
        string Email { get; set; }
    }

    public interface IFiltroParceiroContatoPorTelefone : IFiltroParceiroContato
    {
        string Telefone { get; set; }
    }

    public interface IFiltroParceiroContatoPorCelular : IFiltroParceiroContato
    {
        string Celular { get; set; }
    }
}
