/*
 * A history entry for a renegotiation; the origin is stored as an integer id and also exposed as
 * its enum.
 */
using System;

namespace MeldeVel.Dominio.CobrancaBancaria.Renegociacoes.Ocorrencias
{
    public class RenegociacaoHistorico
    {
        public int Codigo { get; set; }
        public string Ocorrencia { get; set; }
        public string UsuarioProcesso { get; set; }
        public DateTime DataProcesso { get; set; }

        public int OrigemOcorrenciaId { get; set; }
        public int RenegociacaoId { get; set; }
        /// <summary>
        /// Casts both ways with no range check: setting the enum overwrites OrigemOcorrenciaId, and
        /// an id outside the enum still casts.
        /// </summary>
        public RenegociacaoOrigemOcorrenciaEnum OrigemOcorrenciaEnum { get => (RenegociacaoOrigemOcorrenciaEnum)OrigemOcorrenciaId; set => OrigemOcorrenciaId = (int)value; }
        public string OrigemCombo { get; set; }
    }
}
