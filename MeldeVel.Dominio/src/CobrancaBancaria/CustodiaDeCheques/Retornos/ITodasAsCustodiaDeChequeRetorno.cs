/*
 * Persistence contract for return files. They are read by id, by file name and date, by contract
 * and status, or by an array of filter objects, with an existence check per contract and
 * single-entity insert, update and remove.
 */
using System;
using System.Collections.Generic;
using MeldeVel.Dominio.CobrancaBancaria.CustodiaDeCheques.Retornos.Filtros;

namespace MeldeVel.Dominio.CobrancaBancaria.CustodiaDeCheques.Retornos
{
    public interface ITodasAsCustodiaDeChequeRetorno
    {
        CustodiaDeChequeRetorno ObterPor(int codigo);
        List<CustodiaDeChequeRetorno> ObterPor(string nomeDoArquivo, DateTime dataDoArquivo);
        List<CustodiaDeChequeRetorno> ObterPor(int contratoId, CustodiaDeChequeRetornoStatusEnum statusEnum);
        List<CustodiaDeChequeRetorno> ObterPor(IFiltraCustodiaDeChequeRetorno[] filtros);
        bool ExisteRetornoComContrato(int contratoId);
        int Incluir(CustodiaDeChequeRetorno retorno);
        void Atualizar(CustodiaDeChequeRetorno retorno);
        void Remover(CustodiaDeChequeRetorno retorno);
    }
}
