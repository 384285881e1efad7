/*
 * Describes the registration-data XML layout: its code, its single bank code "90001", country BR,
 * layout and movement types, and the remittance file-name pattern. SerasaCobPropriedadeDaLicenca,
 * set in the constructor, supplies its settings.
 */
using MeldeVel.Infra.Arquivos.AdministracoesDeCredito.Enums;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;



namespace MeldeVel.Infra.Arquivos.AdministracoesDeCredito.Serasa.DadosCadastraisXml
{
	public class LayoutDadosCadastraisXml : ILayoutDeAdminCredito
    {
		public LayoutDadosCadastraisXml()
		{
			PropriedadeAdminCredito = new SerasaCobPropriedadeDaLicenca();
		}

        #region Implementation of ILayoutBancario
        public string CodigoDoLayout => "90001_DadosCadastrais_Xml";

		public string DescricaoDoLayout => "Serasa Dados Cadastrais";

		/// <summary>
		/// Each access builds a new list, so changes made to a returned list are not kept.
		/// </summary>
		public System.Collections.Generic.List<string> CodigosDeBanco => new System.Collections.Generic.List<string> { "90001" };

		public System.Collections.Generic.List<string> Paises => new System.Collections.Generic.List<string> { "BR" };

		public int TipoLayout => EnumTipoLayoutGenerico.LayoutAdminCreditoRemessaERetorno.To<int>();

        public int TipoMovimento => EnumTipoDeMovimentoGenerico.DadosCadastrais.To<int>();

        /// <summary>
        /// The last underscore-separated part holds the sequence and extension, and
        /// RemessaDadosCadastraisXml replaces that part when naming its second file.
        /// </summary>
        public string ArquivoDeRemessaPadrao => "ACPO107_{RaizCnpj:}_62173620_{Date:yyyyMMdd}_{SeqRem:N5}.xml";
        #endregion

		public IPropriedadeAdminCredito PropriedadeAdminCredito { get; }



		public System.Collections.Generic.Dictionary<string, string> Bancos => new System.Collections.Generic.Dictionary<string, string> { { "90001", "Banco Serasa" } };


	}
}
