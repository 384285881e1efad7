/*
 * Service contract for credit-administration file records: lookups by invoice serials, nosso
 * numero values, remittance id, a filter object or boleto ids with a movement id, plus saving,
 * updating, removing, status changes and history generation.
 */
using MeldeVel.Dominio.AdministracoesDeCredito.Filtros;
using System.Collections.Generic;

namespace MeldeVel.Dominio.AdministracoesDeCredito
{
    public interface IServicoDeAdminCredito
    {
        List<ArquivosAdministracaoDeCredito> ObterPor(List<string> seriaisNf);

        List<ArquivosAdministracaoDeCredito> ObterPorNossoNumero(List<string> nossoNumeros);

        List<ArquivosAdministracaoDeCredito> ObterPor(int remessaId);

        List<ArquivosAdministracaoDeCredito> ObterPor(FiltroAdministracaoDeCredito filtros);

        List<ArquivosAdministracaoDeCredito> ObterPor(List<int> boletoIds, int movimentoId);

        void Salvar(List<ArquivosAdministracaoDeCredito> arquivosAdminCreditos);

        void Atualizar(List<ArquivosAdministracaoDeCredito> arquivosAdminCreditos);

        /// <summary>
        /// Defaults are fixed at the call site: omitted arguments mean history is generated, the
        /// message is a single space and the operation code is null.
        /// </summary>
        void AtualizarStatusAdminCredito(List<ArquivosAdministracaoDeCredito> administracaoDeCreditos,
            AdminCreditoStatusEnum adminCreditoStatusEnum, bool gerarHistorico = true, string mensagemHistorico = " ",
                string codigoOperacao = null);

        void RemoverAdminCredito(List<ArquivosAdministracaoDeCredito> administracaoDeCreditos);

        void GerarHistorico(List<ArquivosAdministracaoDeCredito> administracaoDeCreditos, string mensagem = "");
    }
}
