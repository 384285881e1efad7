/*
 * Repository contract for RetornoCobranca records, together with their status enumeration. Lookups
 * go by id, by file name and date, by contract and status, or by a filter array.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using MeldeVel.Dominio.CobrancaBancaria.RetornosBancario.RetornosDeCobranca.Filtros;

namespace MeldeVel.Dominio.CobrancaBancaria.RetornosBancario.RetornosDeCobranca
{
	public interface ITodosOsRetornoCobranca
	{
		RetornoCobranca ObterPor(int retornoId);

		List<RetornoCobranca> ObterPor(string nomeDoArquivo, DateTime dataDoArquivo);

		List<RetornoCobranca> ObterPor(int contrtoId, RetornoCobrancaStatusEnum statusEnum);

		List<RetornoCobranca> ObterPor(IFiltraRetornoCobranca[] filtros);

		/// <summary>
		/// Returns only a bool, for checking whether any return exists for the contract.
		/// </summary>
		bool ExisteRetornoComContrato(int contratoId);

		int Incluir(RetornoCobranca retorno);

		void Atualizar(RetornoCobranca retorno);

		void Remover(RetornoCobranca retorno);
	}

	/// <summary>
	/// Implicit values run from NaoInformado 0 to EmProcessamento 4.
	/// </summary>
	public enum RetornoCobrancaStatusEnum
	{
		[Description("Não Informado")]
		NaoInformado = 0,
		[Description("Em Aberto")]
		EmAberto,
		[Description("Validado")]
		Validado,
		[Description("Processado")]
		Processado,
		[Description("Em Processamento")]
		EmProcessamento,
		[Description("Não Informado")]
		Todos = NaoInformado,
		[Description("Validado")]
		Validados = Validado,
		[Description("Processado")]
		Processados = Processado
	}
}
