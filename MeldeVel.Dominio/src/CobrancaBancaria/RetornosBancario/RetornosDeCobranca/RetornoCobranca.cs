/*
 * Holds one processed bank return file: its status, contract, bank debit values, profit-centre
 * fields, processing-option flags and the occurrences read from it. StatusEnum and Status share
 * one stored integer, and the enum side is a plain cast in both directions.
 */
using System;
using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.RetornosBancario.RetornosDeCobranca
{
	public class RetornoCobranca
	{
		public RetornoCobranca()
		{
			// Ocorrencias starts empty rather than null, but the setter is public, so a caller can
			// still replace it.
			Ocorrencias = new List<RetornoCobrancaOcorrencia>();
		}

		public int Codigo { get; set; }
		public int Status { get; set; }
		public RetornoCobrancaStatusEnum StatusEnum
        {
			get { return (RetornoCobrancaStatusEnum)Status; }
			set { Status = (int)value; }
		}
		public string StatusDescricao { get; set; }
		public int ContratoId { get; set; }
		public string ContratoDescricao { get; set; }
		public string Descricao { get; set; }
		public decimal DebitoDoBanco { get; set; }
		public bool DefinirManual { get; set; }
		public decimal DebitoDoBancoManual { get; set; }
		public bool HabilitaCentroCusto { get; set; }
		public string CentroDeLucro { get; set; }
		public string CentroDeLucro2 { get; set; }
		public string CentroDeLucro3 { get; set; }
		public string CentroDeLucro4 { get; set; }
		public string CentroDeLucro5 { get; set; }
		public bool NaoContabilizarTarifaBanco { get; set; }
		public bool NaoAdicionarLancamentoSemValor { get; set; }
		public DateTime DataArquivo { get; set; }
		public bool ErroProcessamento { get; set; }
		/// <summary>
		/// Defaults to the local clock time at construction, not UTC.
		/// </summary>
		public DateTime DataProcesso { get; set; } = DateTime.Now;
		public List<RetornoCobrancaOcorrencia> Ocorrencias { get; set; }
		public int NrTentativaProcessamento { get; set; }
		public string UsuarioProcesso { get; set; }
	}
}
