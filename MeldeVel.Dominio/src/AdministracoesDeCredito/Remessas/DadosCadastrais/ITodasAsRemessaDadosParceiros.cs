/*
 * Repository contract for partner-data remittances: lookup by id, by convenio and status with an
 * optional date overload, insert returning an int, update, remove, and two existence checks.
 */
using MeldeVel.Dominio.CobrancaBancaria.RemessasDeCobranca;
using System;
using System.Collections.Generic;

namespace MeldeVel.Dominio.AdministracoesDeCredito.Remessas.DadosCadastrais
{
    public interface ITodasAsRemessaDadosParceiros
    {
        
        AdminCreditoRemessaDadosParceiros ObterPor(int remessaId);

        List<AdminCreditoRemessaDadosParceiros> ObterPor(int convenioId, RemessaCobrancaStatusEnum statusId);

        List<AdminCreditoRemessaDadosParceiros> ObterPor(int convenioId, RemessaCobrancaStatusEnum statusId, DateTime data);

        int Incluir(AdminCreditoRemessaDadosParceiros remessa);

        void Atualizar(AdminCreditoRemessaDadosParceiros remessa);

        void Remover(AdminCreditoRemessaDadosParceiros remessa);

        /// <summary>
        /// Existence checks return bool, one keyed by file name and convenio, the other by convenio
        /// alone.
        /// </summary>
        bool ExisteArquivoProcessado(string nomeDoArquivo, int convenioId);

        bool ExisteRemessasVinculadasAoConvenio(int convenioId);
    }
}
