/*
 * Plain mutable data for a banking entity: registration type and CnpjCpf, address, contacts and
 * other identifiers. No value is checked or formatted here.
 */
namespace MeldeVel.Infra.Arquivos.Bancos
{
	public class EntidadeBancaria : IEntidadeBancaria
	{
		#region Propriedades
       
        public EnumTipoDeInscricaoGenerico TipoDeInscricao { get; set; }

        /// <summary>
        /// CnpjCpf is one string field for either kind of document.
        /// </summary>
        public string CnpjCpf { get; set; }
       
        public string CodigoCei { get; set; }

        public string TipoDeEndereco { get; set; }
       
        public string Nome { get; set; }
        
        public string Endereco { get; set; }
        
        public string NumeroDoEndereco { get; set; }
        
        public string ComplementoDoEndereco { get; set; }
        
        public string BairroDoFavorecido { get; set; }
        
        public string Cidade { get; set; }
        
        public string Cep { get; set; }
        
        public string Uf { get; set; }
            
        public string Pais { get; set; }
        
        public string EnderecoDeEmail { get; set; }
        
        /// <summary>
        /// Telefone, Telefone2 and Celular are three separate strings, and no format is enforced on
        /// any of them.
        /// </summary>
        public string Telefone { get; set; }

        public string Telefone2 { get; set; }
        
        public string Celular { get; set; }
        
        /// <summary>
        /// EhEstrangeiro is its own flag and is not derived from Pais.
        /// </summary>
        public bool EhEstrangeiro { get; set; }
        
        public string InscricaoEstadual { get; set; }
        
        public string IdCredenciamento { get; set; }
        
        public string CodigoDeRoteamentoDoBeneficiario { get; set; }
		#endregion
	}
}
