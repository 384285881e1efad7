/*
 * Installments are read by an Int32 payment code, while ITodosOsPagamento keys payments by long,
 * and they are written in lists.
 */
using System;
using System.Collections.Generic;

namespace MeldeVel.Dominio.Pagamentos.Administracoes
{
    public interface ITodosOsPagamentoParcela
    {
        List<PagamentoParcela> ObterPor(Int32 pagamentoCodigo);
        void Incluir(List<PagamentoParcela> pagamentoParcelas);
        void Remover(List<PagamentoParcela> pagamentoParcelas);
        void Atualizar(List<PagamentoParcela> pagamentoParcelas);
    }
}
