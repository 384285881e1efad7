/*
 * Maps one credit split of an occurrence to the IV_IB_RetornoCobrancaOcorrenciaRateioCredito table
 * through LinqToDB attributes, with bank data, amounts, FilialId and ContaContabil.
 */
using LinqToDB.Mapping;

namespace MeldeVel.Dominio.CobrancaBancaria.RetornosBancario.RetornosDeCobranca
{
	[Table("IV_IB_RetornoCobrancaOcorrenciaRateioCredito")]
	public class RetornoCobrancaOcorrenciaRateioCredito
	{
		/// <summary>
		/// Identity key: the database assigns it on insert, so new rows leave it at zero.
		/// </summary>
		[Column(IsPrimaryKey = true, IsIdentity = true)]
		public int Codigo { get; set; }

		[Column]
		public int OcorrenciaCodigo { get; set; }

		[Column]
		public string NumeroControle { get; set; }

		[Column]
		public string NossoNumero { get; set; }

		[Column]
		public string Banco { get; set; }

		[Column]
		public string Agencia { get; set; }

		[Column]
		public string Conta { get; set; }

		[Column]
		public decimal ValorCredito { get; set; }

		[Column]
		public decimal ValorEncargo { get; set; }

		[Column]
		public int FilialId { get; set; }

		[Column]
		public string ContaContabil { get; set; }
	}
}
