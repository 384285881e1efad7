/*
 * Carries the criteria for a VAN API history query: a status, optional process and file date
 * bounds, a process number and a bank.
 */
using MeldeVel.Dominio.IntegracaosVanOnline.Enums;
using System;

namespace MeldeVel.Dominio.IntegracaosVanOnline.Filtros
{
    public class FiltroHistoricoIntegracaoVanApi
    {
        public StatusProcessamentoVanEnum Status { get; set; }
        public DateTime? DataProcessoIni { get; set; }
        public DateTime? DataProcessoFin { get; set; }
        public DateTime? DataArquivoIni { get; set; }
        public DateTime? DataArquivoFin { get; set; }
        public int ProcessoVan { get; set; }
        public string Banco { get; set; }
    }
}
