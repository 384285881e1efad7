/*
 * Plain data that identifies a bank account. It holds the bank code and the agency and account
 * numbers as strings, separate check-digit fields for the agency, the account and the pair, the
 * account type, and a PIX key with its type.
 */
namespace MeldeVel.Infra.Arquivos.Bancos
{
	public class IdentificacaoDaContaCorrente : IIdentificacaoDaContaCorrente
	{
		#region Propriedades
       
        public string CodigoDoBanco { get; set; }

        public string NumeroDaAgencia { get; set; }
        
        public string DigitoVerificadorDaAgencia { get; set; }
        
        public string NumeroDaConta { get; set; }
        
        public string DigitoVerificadorDaConta { get; set; }
        
        /// <summary>
        /// The combined check digit is its own field and is not computed from the other two.
        /// </summary>
        public string DigitoVerificadorDaAgenciaEConta { get; set; }
        
        public string ContaOperacao { get; set; }
        
        public string IdentificacaoClienteEmpresa { get; set; }
        
        public string IdentificacaoClienteBanco { get; set; }
        
        public TipoContaBancariaEnum TipoConta { get; set; }

        public TipoChavePixEnum TipoChavePix { get; set; }

        public string ChavePix { get; set; }

        public string Operacao { get; set; }
		#endregion
	}
}
