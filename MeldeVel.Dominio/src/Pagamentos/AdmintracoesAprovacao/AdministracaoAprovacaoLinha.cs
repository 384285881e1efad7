/*
 * Describes one approver line of an administration: the user, the approval type, the forecast and
 * order limits, the owning administration's code, and the per-branch limits.
 */
using System.Collections.Generic;
using MeldeVel.Dominio.Pagamentos.Contratos;

namespace MeldeVel.Dominio.Pagamentos.AdmintracoesAprovacao
{
    public class AdministracaoAprovacaoLinha
    {
        public AdministracaoAprovacaoLinha()
        {
            Filiais = new List<AdministracaoAprovacaoLinhaFilial>();
        }
        public int Codigo { get; set; }
        public string Usuario { get; set; }
        public int TipoAprovacao { get; set; }
        /// <summary>
        /// Casts the stored int both ways, so TipoAprovacao and this property always hold the same
        /// value; any int is cast without a range check.
        /// </summary>
        public TiposDeAprovacoesEnum TiposDeAprovacoesEnum
        {
            get { return (TiposDeAprovacoesEnum)TipoAprovacao; }
            set { TipoAprovacao = (int)value; }
        }
        public decimal ValorLimitePrevisao { get; set; }
        public decimal ValorLimiteOrdem { get; set; }
        public int AdministracaoAprovacaoCodigo { get; set; }

        public List<AdministracaoAprovacaoLinhaFilial> Filiais { get; set; }
    }
}
