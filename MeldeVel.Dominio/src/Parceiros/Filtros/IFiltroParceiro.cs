/*
 * Declares the partner filters: a base interface that yields an expression tree over Parceiro, and
 * derived ones that each hold one criterion. The criteria include type, tax numbers, code, phone,
 * mobile, e-mail, identifiers, a page count and a row limit.
 */
using MeldeVel.Dominio.TiposDeEndereco;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace MeldeVel.Dominio.Parceiros.Filtros
{
    public interface IFiltroParceiro
    {
        Expression<Func<Parceiro, bool>> ObterExpressaoLambdaParaFiltro();
    }

    public interface IFiltroParceiroPorTipo : IFiltroParceiro
    {
        TipoDeParceiro Tipo { get; set; }
    }

    public interface IFiltroParceiroPorDadosFiscais : IFiltroParceiro
    {
        /// <summary>
        /// Holds a list of CNPJ or CPF numbers, where IFiltroParceiroPorCnpjCpf holds only one.
        /// </summary>
        List<string> CnpjsCpfsSemFormato { get; set; }
    }

    public interface IFiltroParceiroPorCodigo : IFiltroParceiro
    {
        string Codigo { get; set; }
    }

    public interface IFiltroParceiroPorCnpjCpf : IFiltroParceiro
    {
        string CnpjCpf { get; set; }
    }
    public interface IFiltroParceiroPorTelefone : IFiltroParceiro
    {
        string Telefone { get; set; }
    }

    public interface IFiltroParceiroPorCelular : IFiltroParceiro
    {
        string Celular { get; set; }
    }

    public interface IFiltroParceiroPorEmail : IFiltroParceiro
    {
        string Email { get; set; }
    }

    public interface IFiltroParceiroPorIdentificadores : IFiltroParceiro
    {
        List<string> Identificadores { get; set; }
    }

    public interface IFiltroParceiroPorTotalPaginados : IFiltroParceiro
    {
        /// <summary>
        /// Holds a count as an int, unlike the text and list criteria of the other filters here.
        /// </summary>
        int RegistrosPaginados { get; set; }
    }

    public interface IFiltroParceiroPorLimitarLinha : IFiltroParceiro
    {
        int LimiteRegistro { get; set; }
    }
}
