/*
 * Persistence contract for check shipments. Shipments are read singly, by contract and status with
 * an optional date, or by an array of filter objects. Existence checks work per contract or per
 * file name within a contract.
 */
using MeldeVel.Dominio.CobrancaBancaria.CustodiaDeCheques.Remessas.Filtros;
using System;
using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.CustodiaDeCheques.Remessas
{
    public interface ITodasAsCustodiaDeChequeRemessa
    {
        CustodiaDeChequeRemessa ObterPor(int remessaId);
        List<CustodiaDeChequeRemessa> ObterPor(int contratoId, CustodiaDeChequeRemessaStatusEnum statusId);
        /// <summary>
        /// Same lookup as the overload above, narrowed further by a date.
        /// </summary>
        List<CustodiaDeChequeRemessa> ObterPor(int contratoId, CustodiaDeChequeRemessaStatusEnum statusId, DateTime data);
        List<CustodiaDeChequeRemessa> ObterPor(IFiltraCustodiaDeChequeRemessa[] filtros);
        bool ExisteRemessaComContrato(int contratoId);
        int Incluir(CustodiaDeChequeRemessa remessa);
        void Atualizar(CustodiaDeChequeRemessa remessa);
        void Remover(CustodiaDeChequeRemessa remessa);
        bool ExisteArquivoProcessado(string nomeDoArquivo, int contratoId);
    }
}
