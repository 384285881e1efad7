/*
 * Service contract for credit scores: it tests communication for a convenio and reports the result
 * as a string, processes scores for a list of Parceiro, inserts scores, queries them by a filter
 * object, and reads each score's detail sections by score id. The long-running calls take an
 * optional Action<int, int, string> progress callback that defaults to null.
 */
using MeldeVel.Dominio.AdministracoesDeCredito.ConveniosAdminCredito;
using MeldeVel.Dominio.AdministracoesDeCredito.Scores.Filtros;
using MeldeVel.Dominio.Parceiros;
using System;
using System.Collections.Generic;

namespace MeldeVel.Dominio.AdministracoesDeCredito.Scores
{
    public interface IServicoAdministracaoCreditoScore
    {
        string TestarComunicacao(ConvenioAdminCredito convenio);
        void ProcessarScore(ConvenioAdminCredito convenio, List<Parceiro> parceiros, Action<int, int, string> barraProgresso = null);
        void Incluir(List<AdministracaoCreditoScore> scores);

        /// <summary>
        /// Takes a FiltroAdministracaoCreditoScore object, while the repository takes params
        /// IFiltroAdministracaoCreditoScore filters.
        /// </summary>
        List<AdministracaoCreditoScore> ObterPor(FiltroAdministracaoCreditoScore filtro);
        List<AdministracaoCreditoScoreProtesto> ObterProtestos(int scoreId);
        List<AdministracaoCreditoScoreDebito> ObterDebitos(int scoreId);
        /// <summary>
        /// Unlike the other detail readers, returns a single cadastro per score, matching
        /// ITodosOsAdministracaoCreditoScoreCadastro.ObterPorScore.
        /// </summary>
        AdministracaoCreditoScoreCadastro ObterCadastro(int scoreId);
        List<AdministracaoCreditoScoreAtividade> ObterAtividade(int scoreId);
        List<AdministracaoCreditoScoreContato> ObterContatos(int scoreId);
        List<AdministracaoCreditoScoreEmpresa> ObterEmpresas(int scoreId);
        List<AdministracaoCreditoScoreEndereco> ObterEnderecos(int scoreId);
        List<AdministracaoCreditoScoreSocio> ObterSocios(int scoreId);
        List<AdministracaoCreditoScoreUltimaConsulta> ObterUltimasConsultas(int scoreId);
        /// <summary>
        /// The only detail reader with an extra flag, preencherCombos, which defaults to false.
        /// </summary>
        List<AdministracaoCreditoScoreCobrancaEmAberto> ObterCobrancasEmAberto(int scoreId, bool preencherCombos = false);
        /// <summary>
        /// The parceiros argument is a list of AdministracaoCreditoScore records, not Parceiro
        /// objects, and is paired with the convenio.
        /// </summary>
        void CadastarParceiroNoSap(List<AdministracaoCreditoScore> parceiros, ConvenioAdminCredito convenio, Action<int, int, string> barraProgresso = null);
    }
}
