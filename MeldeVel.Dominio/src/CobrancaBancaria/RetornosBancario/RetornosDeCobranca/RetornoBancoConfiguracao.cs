/*
 * Describes how a bank occurrence code maps to a slip modality and status, with a list of reason
 * entries. The enum properties read and write the stored integer fields directly.
 */
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.RetornosBancario.RetornosDeCobranca
{
	public class RetornoBancoConfiguracao
	{
		public RetornoBancoConfiguracao()
		{
			// Motivos starts empty, so callers can add to it without a null check.
			Motivos = new List<RetornoBancoConfiguracaoMotivo>();
		}

		public int Codigo { get; set; }
		public int BancoId { get; set; }
		public string OcorrenciaCodigo { get; set; }
		public string OcorrenciaNome { get; set; }
		public int Situacao { get; set; }

		public int ModalidadeId { get; set; }
		public ModalidadeDeBoletoEnum ModalidadeEnum
		{
			get { return (ModalidadeDeBoletoEnum)ModalidadeId; }
			set { ModalidadeId = (int)value; }
		}

		public int BoletoStatus { get; set; }
		public StatusDeBoletoEnum BoletoStatusEnum
        {
			get { return (StatusDeBoletoEnum)BoletoStatus; }
			set { BoletoStatus = (int)value; }
		}

        public List<RetornoBancoConfiguracaoMotivo> Motivos { get; set; }
	}
}
