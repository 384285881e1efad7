/*
 * Holds one bank's payment settings: transfer value limits, a purpose code, multiple-occurrence
 * handling, and its return occurrences and purposes, which are loaded and saved separately by bank
 * code.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.Pagamentos.Bancos
{
    public class ConfiguracaoDeBanco
    {
        public string CodigoDoBanco { get; set; }
        public decimal ValorMinimoDoTed { get; set; }
        public decimal ValorMaximoDoDoc { get; set; }
        public string FinalidadeDocOuTed { get; set; }
        public TiposDeMultiplasOcorrencias MultiplasOcorrencias { get; set; }
        public List<OcorrenciaDeRetorno> Ocorrencias { get; set; }
        public List<FinalidadeDocOuTed> Finalidades { get; set; }
        /// <summary>
        /// Only configurations with this flag set are validated and persisted by the batch save.
        /// </summary>
        public bool FoiEditado { get; set; }
        public string BancoDescricao { get; set; }
    }
}
