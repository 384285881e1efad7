/*
 * Holds the status enum of payment order returns and declares their repository. The repository
 * reads returns by contract, status, code or filters, inserts one and returns an int, and removes
 * by an array of codes. It also has two existence checks for an incoming file.
 */
using MeldeVel.Dominio.Pagamentos.RetornoDePagamento.Filtros;
using System;
using System.Collections.Generic;

namespace MeldeVel.Dominio.Pagamentos.RetornoDePagamento
{
    public enum StatusDoRetornoDeOrdemDePagamento
    {
        /// <summary>
        /// As 0, NaoInformado is the default value of an unset field of this type.
        /// </summary>
        NaoInformado = 0,
        Aberto = 1,
        Validado = 2,
        Processado = 3
    }

    public interface ITodosOsRetornoDePagamento
    {
        List<RetornoDeOrdemDePagamento> ObterTodosPorCodigoDoContrato(int codigoDoContrato);
        List<RetornoDeOrdemDePagamento> ObterTodasPorStatus(int codigoDoContrato, StatusDoRetornoDeOrdemDePagamento tiposDeStatus);
        List<RetornoDeOrdemDePagamento> ObterTodos();
        RetornoDeOrdemDePagamento ObterPeloCodigo(int? codigo);
        int Incluir(RetornoDeOrdemDePagamento ordemDePagamento);
        void Remover(int[] codigos);
        void Atualizar(RetornoDeOrdemDePagamento ordemDePagamento);
        bool ExisteRetornoComNomeDeArquivoECodigoDeContrato(int codigoDeContrato, string nomeDoArquivo, DateTime dataArquivo);
        /// <summary>
        /// Unlike the check above, which matches contract, file name and date, this one also
        /// compares the file's hash.
        /// </summary>
        bool ExisteRetornoComMesmoHashECodigoDeContrato(int codigoDeContrato, string nomeDoArquivo, DateTime dataArquivo, string hashArquivo);
        List<RetornoDeOrdemDePagamento> ObterPor(params IFiltraRetornoDeOrdemDePagamento[] filtros);

    }
}
