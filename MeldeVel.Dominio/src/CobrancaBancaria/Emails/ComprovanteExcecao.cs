/*
 * A plain data holder with two identifying numbers, partner code and name, due date, amount, two
 * e-mail addresses, a process log and lists of Boleto and Parceiro objects. Neither list is
 * created here, so both start null.
 */
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.Parceiros;
using System;
using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.Emails
{
	public class ComprovanteExcecao
	{
		public int Codigo { get; set; }
		public int Numero { get; set; }
		public string ParceiroCodigo { get; set; }
		public string ParceiroNome { get; set; }
		public DateTime Vencimento { get; set; }
		public decimal ValorDocumento { get; set; }
		public string Email { get; set; }
		public string EmailSolicitante { get; set; }
		public string LogProcesso { get; set; }
		public List<Boleto> boleto { get; set; }
		public List<Parceiro> pareceiro { get; set; }
	}
}
