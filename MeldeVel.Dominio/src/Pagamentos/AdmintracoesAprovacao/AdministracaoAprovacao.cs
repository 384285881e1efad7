/*
 * Holds one approval administration: how many signatures forecasts and orders need, the date from
 * which it applies, and its approval lines.
 */
using System;
using System.Collections.Generic;

namespace MeldeVel.Dominio.Pagamentos.AdmintracoesAprovacao
{
    public class AdministracaoAprovacao
    {
        public AdministracaoAprovacao()
        {
            // Starts Linhas empty so callers can add lines before any load.
            Linhas = new List<AdministracaoAprovacaoLinha>();
        }

        public int Codigo { get; set; }
        public int QuantidadeAssinaturaPrevisao { get; set; }
        public int QuantidadeAssinaturaOrdem { get; set; }
        public DateTime DataVigencia { get; set; }
        public string Descricao { get; set; }

        public List<AdministracaoAprovacaoLinha> Linhas { get; set; }
    }
}
