/*
 * Service contract for credit administration returns: it adds a return from a named file and
 * layout for a convenio, validates, processes or cancels validation of a return, and reads or
 * updates returns, their occurrences and their link status. The long-running calls take an
 * optional Action<int, int, string> progress callback that defaults to null, so callers may omit
 * it.
 */
using MeldeVel.Dominio.AdministracoesDeCredito.ConveniosAdminCredito;
using MeldeVel.Dominio.AdministracoesDeCredito.Retornos.Filtros;
using System;
using System.Collections.Generic;

namespace MeldeVel.Dominio.AdministracoesDeCredito.Retornos
{
    public interface IServicoAdminCreditoRetorno
    {
        List<AdminCreditoRetornoOcorrencia> ObterOcorrencias(int retornoId);
        List<AdminCreditoRetorno> ObterPorTipoMovimento(int tipoMovimentoid);
        /// <summary>
        /// Takes a FiltroAdminCreditoRetorno object, whereas the repository
        /// ITodasAsAdminCreditoRetorno.ObterPor takes an array of IFiltraAdminCreditoRetorno
        /// filters.
        /// </summary>
        List<AdminCreditoRetorno> ObterPor(FiltroAdminCreditoRetorno filtro);
        /// <summary>
        /// The return is built from the file name, the layout code and a movement type for the
        /// given convenio; nothing is returned to the caller.
        /// </summary>
        void AdicionarRetorno(ConvenioAdminCredito convenioAdminCredito, string nomeDoArquivo, string layoutRetorno, int tipoMovimento, Action<int, int, string> barraDeProgresso = null);
        void Remover(AdminCreditoRetorno retorno);
        void CancelarValidacao(AdminCreditoRetorno retorno);
        void ValidarRetorno(AdminCreditoRetorno retorno, Action<int, int, string> barraDeProgresso = null);
        void ProcessarRetorno(AdminCreditoRetorno retorno, Action<int, int, string> barraDeProgresso = null);
        AdminCreditoRetorno ObterPor(int retornoId);
        void Atualizar(AdminCreditoRetorno retornoCobranca);
        void AtualizarOcorrencias(List<AdminCreditoRetornoOcorrencia> ocorrencias);
        void AtualizarStatusRetornoComoErro(AdminCreditoRetorno retorno);
        /// <summary>
        /// Works by id and a plain int status rather than on a loaded AdminCreditoRetorno, unlike
        /// Atualizar.
        /// </summary>
        void AtualizarStatusDeVinculo(int retornoId, int statusDeVinculo);
    }
}
