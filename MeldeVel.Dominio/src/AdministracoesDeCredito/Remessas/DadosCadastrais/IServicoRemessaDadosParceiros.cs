/*
 * Service contract for partner-data remittances: lookup by id or by convenio and status, line
 * listing and removal, cancellation, adding partners, creating a remittance from a convenio,
 * layout name and movement type, processing, and saving the file to a chosen directory.
 */
using MeldeVel.Dominio.AdministracoesDeCredito.ConveniosAdminCredito;
using MeldeVel.Dominio.AdministracoesDeCredito.Remessas.Filtros;
using MeldeVel.Dominio.CobrancaBancaria.Emails;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.RemessasDeCobranca;
using MeldeVel.Dominio.Parceiros;
using System;
using System.Collections.Generic;

namespace MeldeVel.Dominio.AdministracoesDeCredito.Remessas.DadosCadastrais
{
    public interface IServicoRemessaDadosParceiros
    {
        /// <summary>
        /// comLinhas defaults to true, so callers that omit it ask for the lines as well.
        /// </summary>
        AdminCreditoRemessaDadosParceiros ObterPor(int remessaId, bool comLinhas = true);

        List<AdminCreditoRemessaDadosParceiros> ObterPor(int convenioId, RemessaCobrancaStatusEnum statusEnum);

        List<RemessaDadosParceirosLinha> ObterRemessaLinhasPor(int remessaId);

        void Remover(AdminCreditoRemessaDadosParceiros remessaDadosParceiros);

        bool Cancelar(AdminCreditoRemessaDadosParceiros remessaDadosParceiros);

        void RemoverRemessaLinhas(List<RemessaDadosParceirosLinha> remessaParceiro);

        void AdicionarParceirosNaRemessa(AdminCreditoRemessaDadosParceiros remessaDadosParceiros,
            List<Parceiro> parceirosParaRemessa);

        AdminCreditoRemessaDadosParceiros AdicionarRemessa(ConveniosAdminCredito.ConvenioAdminCredito convenio,
            string layoutRemessa, int tipoMovimento);

        /// <summary>
        /// All three extra parameters are optional and default to null; the progress callback takes
        /// two integers and a string.
        /// </summary>
        bool Processar(AdminCreditoRemessaDadosParceiros remessaDadosParceiros,
            EmpresaLocal empresaLocal = null, List<RemessaDadosParceirosArquivo> remessaArquivos = null,
            Action<int, int, string> progressoArgs = null);

        void SalvarArquivo(AdminCreditoRemessaDadosParceiros remessaDadosParceiros, string diretorioSelecionado);
    }
}
