/*
 * Repository contract for credit remittances: lookup by id, by a parameter id and status with an
 * optional date overload, insert returning an int, update, remove, and existence checks by file
 * name or by convenio.
 */
using MeldeVel.Dominio.CobrancaBancaria.RemessasDeCobranca;
using System;
using System.Collections.Generic;

namespace MeldeVel.Dominio.AdministracoesDeCredito.Remessas
{
    public interface ITodasAsAdminCreditoRemessa
    {
        AdminCreditoRemessa ObterPor(int remessaId);

        List<AdminCreditoRemessa> ObterPor(int parametroId, RemessaCobrancaStatusEnum statusId);

        List<AdminCreditoRemessa> ObterPor(int parametroId, RemessaCobrancaStatusEnum statusId, DateTime data);

        int Incluir(AdminCreditoRemessa remessa);

        void Atualizar(AdminCreditoRemessa remessa);

        void Remover(AdminCreditoRemessa remessa);

        bool ExisteArquivoProcessado(string nomeDoArquivo, int parametroId);

        bool ExisteRemessasVinculadasAoConvenio(int convenioId);
    }
}
