/*
 * Holds one reason entry under a bank configuration, with a priority and its own slip modality and
 * status stored as integers.
 */
using MeldeVel.Infra.Arquivos.CobrancaBancaria;

namespace MeldeVel.Dominio.CobrancaBancaria.RetornosBancario.RetornosDeCobranca
{
	public class RetornoBancoConfiguracaoMotivo
	{
		public int Codigo { get; set; }
		public int ConfiguracaoId { get; set; }
		public int Prioridade { get; set; }
		public string MotivoCodigo { get; set; }
		public string MotivoDescricao { get; set; }
		public int Situacao { get; set; }

		public int ModalidadeId { get; set; }
		public ModalidadeDeBoletoEnum ModalidadeEnum
		{
			// The cast does not check the value: an id with no matching enum member comes back as
			// that raw number.
			get { return (ModalidadeDeBoletoEnum)ModalidadeId; }
			set { ModalidadeId = (int)value; }
		}

		public int BoletoStatus { get; set; }
		public StatusDeBoletoEnum BoletoStatusEnum
		{
			get { return (StatusDeBoletoEnum)BoletoStatus; }
			set { BoletoStatus = (int)value; }
		}
	}
}
