/*
 * Carries a token request's outcome: access and refresh tokens with their expiries, an error flag
 * and code, and messages.
 */
using System;
using System.Collections.Generic;

namespace MeldeVel.Infra.Conciliacao.WebServices.ConciliacaoDeCartao
{
	public class AutorizacaoCredenciamentoApi
	{
		public AutorizacaoCredenciamentoApi()
		{
			// Starts empty so Mensagens can be read or added to without a null check.
			Mensagens = new List<string>();
		}

		public string? Token { get; set; }
		public DateTime? DataExepricaoToken { get; set; }
		public string? TokenAtualizacao { get; set; }
		public DateTime? DataExpriracaoTokenAtualizacao { get; set; }
		public bool ErroToken { get; set; }
		public string? CodigoErro { get; set; }
		public List<string> Mensagens { get; set; }
	}
}
