/*
 * Repository contract for credit remittance lines: queries by remittance and movement type, serial
 * numbers, document ids with movement type or an array of filters, plus bulk insert and removal.
 */
using MeldeVel.Dominio.AdministracoesDeCredito.Remessas.Filtros;
using System.Collections.Generic;

namespace MeldeVel.Dominio.AdministracoesDeCredito.Remessas
{
    public interface ITodasAsAdminCreditoRemessaLinha
    {
        List<AdminCreditoRemessaLinha> ObterPor(int remessaId, int tipoMovimentoId);

        List<AdminCreditoRemessaLinha> ObterPor(List<string> numerosSerial);

        List<AdminCreditoRemessaLinha> ObterPor(List<string> documentosIds, int tipoMovimentoId);

        void Incluir(List<AdminCreditoRemessaLinha> remessaBoletos);

        void Remover(int remessaId);

        void Remover(List<int> codigoArquivo);

        /// <summary>
        /// boletosIdsNotIn is optional and defaults to null.
        /// </summary>
        List<AdminCreditoRemessaLinha> ObterPor(IFiltraAdminCreditoRemessaLinha[] filtros, List<int> boletosIdsNotIn = null);
    }
}
