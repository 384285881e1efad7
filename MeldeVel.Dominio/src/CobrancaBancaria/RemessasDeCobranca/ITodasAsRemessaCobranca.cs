/*
 * Persistence contract for RemessaCobranca: lookups by id, by contract and status with an optional
 * date, or through IFiltraRemessaCobranca filters, plus existence checks, include, update and
 * remove.
 */
using MeldeVel.Dominio.CobrancaBancaria.RemessasDeCobranca.Filtros;
using System;
using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.RemessasDeCobranca
{
    public interface ITodasAsRemessaCobranca
    {
        RemessaCobranca ObterPor(int remessaId);

        List<RemessaCobranca> ObterPor(int contratoId, RemessaCobrancaStatusEnum statusId);

        List<RemessaCobranca> ObterPor(int codigo, RemessaCobrancaStatusEnum statusId, DateTime data);

        List<RemessaCobranca> ObterPor(IFiltraRemessaCobranca[] filtros);

        bool ExisteRemessaComContrato(int contratoId);

        int Incluir(RemessaCobranca remessa);

        void Atualizar(RemessaCobranca remessa);

        void Remover(RemessaCobranca remessa);
        /// <summary>
        /// The check is keyed on file name, contract id and remittance year together.
        /// </summary>
        bool ExisteArquivoProcessado(string nomeDoArquivo, int contratoId, int anoRemessa);
    }
}
