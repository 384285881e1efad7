/*
 * Enumerations for RetornosDeDebitoCc: a movement code and a return status, both with implicit
 * values starting at 0.
 */
using System.ComponentModel;

namespace MeldeVel.Dominio.CobrancaBancaria.RetornosBancario.RetornosDeDebitoCc
{
	public enum CodigoMovimentoDebitoCcEnum
	{
		[Description("Nenhum")]
		Nenhum = 0,
		[Description("Exclusão")]
		Exclusao,
		[Description("Inclusão")]
		Inclusao
	}

	/// <summary>
	/// Values run Nenhum 0, Aberto 1, Validado 2 and Processado 3.
	/// </summary>
	public enum RetornoBancarioStatusEnum
	{
		[Description("Não Informado")]
		Nenhum = 0,
		[Description("Em Aberto")]
		Aberto,
		[Description("Validado")]
		Validado,
		[Description("Processado")]
		Processado
	}
}
