/*
 * Service contract for exchanging files with VAN online APIs, tracked through
 * HistoricoIntegracaoVanApi records. Files are sent either from existing history records or from a
 * bank collection or payment contract plus files, in which case the call returns a Tuple of a bool
 * and a string. Returns are fetched per OrigemDeIntegracaoVanApi, either manually or
 * automatically. Files can be saved, made available for download again, or downloaded from backup,
 * and long operations accept an optional progress callback that takes two ints and a string.
 */
using System;
using System.Collections.Generic;
using MeldeVel.Dominio.Arquivos;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.IntegracaosVanOnline.Filtros;
using MeldeVel.Dominio.IntegracaosVanOnline.Layouts;
using MeldeVel.Dominio.IntegracaosVanOnline.Vans;
using MeldeVel.Dominio.Pagamentos.Contratos;

namespace MeldeVel.Dominio.IntegracaosVanOnline
{
    public interface IServicoIntegracaoVanApi
    {
        bool ChamadoPeloServico { get; set; }

        /// <summary>
        /// comArquivo is false unless the caller asks for it.
        /// </summary>
        HistoricoIntegracaoVanApi ObterPor(int id, bool comArquivo = false);
        List<HistoricoIntegracaoVanApi> ObterPor(FiltroHistoricoIntegracaoVanApi filtro);
        void ProcessarEnvio(List<HistoricoIntegracaoVanApi> historicoIntegracaoVanApis, Action<int, int, string> barraDeProgresso = null);

        Tuple<bool, string> ProcessarEnvio(ContratoBancario contrato, List<Arquivo> arquivos, VanOnlineApi vanOnlineApi = null, HistoricoIntegracaoVanApi historicoIntegracaoVanApi = null, Action<int, int, string> barraDeProgresso = null);
        Tuple<bool, string> ProcessarEnvio(ContratoBancarioDePagamento contrato, List<Arquivo> arquivos, VanOnlineApi vanOnlineApi = null, HistoricoIntegracaoVanApi historicoIntegracaoVanApi = null, Action<int, int, string> barraDeProgresso = null);

        void ProcessarRetorno(List<OrigemDeIntegracaoVanApi> origensIntegracaoVan, Action<int, int, string> barraDeProgresso = null);
        void SalvarArquivos(List<HistoricoIntegracaoVanApi> historicosSelecionados, Action<int, int, string> barraDeProgresso = null);
        /// <summary>
        /// The automatic return run reports through an Action&lt;string, object&gt; log callback
        /// instead of a progress bar.
        /// </summary>
        void ProcessarRetornoAutomatico(Action<string, object> logsServico);

        void ProcessarRedisponibilizarArquivoParaDownload(VanOnlineApi vanOnlineApi, List<string> nomesDosArquivos, Action<int, int, string> barraDeProgresso = null);
        void ProcessarBaixaDeBackup(List<OrigemDeIntegracaoVanApi> origensIntegracaoVan, VanOnlineApi vanOnlineApi, List<string> nomesDosArquivos, Action<int, int, string> barraDeProgresso = null);
    }
}
