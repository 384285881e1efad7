/*
 * Service contract for credit remittances: building file names, lookups by id, convenio and status
 * or filter, listing lines available for a remittance, adding lines, creating, processing,
 * cancelling and removing remittances, saving the file, and mapping a return back to its
 * remittance lines.
 */
using MeldeVel.Dominio.AdministracoesDeCredito.Remessas.Filtros;
using MeldeVel.Dominio.AdministracoesDeCredito.Retornos;
using MeldeVel.Dominio.CobrancaBancaria.Emails;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.RemessasDeCobranca;
using System;
using System.Collections.Generic;
using static MeldeVel.Dominio.AdministracoesDeCredito.ConveniosAdminCredito.ConvenioAdminCredito;

namespace MeldeVel.Dominio.AdministracoesDeCredito.Remessas
{
    public interface IServicoAdminCreditoRemessa
    {
        /// <summary>
        /// Builds a file name from a format string, two sequence numbers and a CNPJ root; all
        /// inputs are passed in, none come from a remittance object.
        /// </summary>
        string ObterNomeDoArquivo(string formatoDoArquivo, int sequenciaDoArquivo,
                                                          int sequenciaDaRemessa, string raizCnpj);

        AdminCreditoRemessa ObterPor(int remessaId, bool comLinhas = true);

        List<AdminCreditoRemessa> ObterPor(int convenioId, RemessaCobrancaStatusEnum statusEnum);

        List<AdminCreditoRemessaLinha> ObterRemessaLinhasPor(int remessaId, int movimentoId);

        void Remover(AdminCreditoRemessa remessaAdminCredito);

        bool Cancelar(AdminCreditoRemessa remessaAdminCredito);

        void RemoverRemessaLinhas(List<AdminCreditoRemessaLinha> remessaBoletos);

        List<AdminCreditoRemessaLinha> ObterBoletosDisponiveisParaRemessa(FiltroAdminCreditoRemessaLinha filtroRemessa, int tipoMovimento);

        /// <summary>
        /// retornoId defaults to 0 when omitted.
        /// </summary>
        void AdicionarBoletosNaRemessa(AdminCreditoRemessa remessaAdminCredito, List<AdminCreditoRemessaLinha> boletosParaRemessa, int retornoId = 0);

        AdminCreditoRemessa AdicionarRemessa(ConveniosAdminCredito.ConvenioAdminCredito convenio, string layoutRemessa, int tipoMovimento);

        /// <summary>
        /// Every parameter after the remittance is optional and defaults to null; the callback
        /// takes two integers and a string.
        /// </summary>
        bool Processar(AdminCreditoRemessa remessaAdminCredito, EmpresaLocal empresaLocal = null, List<AdminCreditoRemessaArquivo> remessaArquivos = null,
                        List<BoletoExcecao> boletoExcecaos = null, Action<int, int, string> progressoArgs = null);

        void SalvarArquivo(AdminCreditoRemessa remessaAdminCredito, string diretorioSelecionado);

        List<AdminCreditoRemessaLinha> ObterPor(FiltroAdminCreditoRemessaLinha filtro);

        List<AdminCreditoRemessaLinha> ObterAdminCreditoRemessaLinhaDe(AdminCreditoRetorno adminCreditoRetorno);
    }
}
