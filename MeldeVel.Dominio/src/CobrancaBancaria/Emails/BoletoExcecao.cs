/*
 * Holds one boleto reported with an error message, with its document, partner, due date, amount
 * and status. Two read-only properties turn the stored integer codes into display names.
 */
using MeldeVel.Infra.Tipos.Extensoes;
using System;

namespace MeldeVel.Dominio.CobrancaBancaria.Emails
{
	public class BoletoExcecao
	{
		public string NumeroDeControle { get; set; }
		public string NossoNumero { get; set; }
		public string ParceiroCodigo { get; set; }
		public string ParceiroNome { get; set; }
		public DateTime Vencimento { get; set; }
		public decimal ValorDocumento { get; set; }
		public int DocumentoId { get; set; }
		public int TipoDeDocumento { get; set; }
		/// <summary>
		/// Computed on every read from TipoDeDocumento by casting it to the document-type enum;
		/// there is no setter.
		/// </summary>
		public string TipoDeDocumentoNome { get => Sbo.Documentos.TipoDeObjetosDoSapExtencao.ObterNome((Sbo.Documentos.ObjetoDeDocumentoEnum)TipoDeDocumento); }
		public string MensagemErro { get; set; }
		public int StatusDoBoleto { get; set; }
		public string StatusDoBoletoNome { get => ((MeldeVel.Infra.Arquivos.CobrancaBancaria.StatusDeBoletoEnum)StatusDoBoleto).GetDescription(); }
	}
}
