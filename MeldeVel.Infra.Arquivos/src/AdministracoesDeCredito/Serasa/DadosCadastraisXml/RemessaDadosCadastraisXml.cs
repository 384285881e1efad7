/*
 * Builds the registration-data remittance as XML. CrieListaDeRegistros yields no records, and
 * CorrigirArquivosQuandoNecessario writes the document to the given path. That document has an
 * EnvoCad root with the Cedente's identity, the file sequence and the date, and one Cli element
 * for each partner of each transaction in AdministracaoCredito.TransacoesAnaliseCredito. A second
 * document is then written with the same header, SeqlRms "00002" and no Cli elements. Its name
 * comes from NumeroRemessa raised by one.
 */
using System;
using System.Xml;
using MeldeVel.Infra.Arquivos.Manipuladores;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.Infra.Arquivos.AdministracoesDeCredito.Serasa.DadosCadastraisXml.Registros;
using FileHelpers;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.Arquivos.AdministracoesDeCredito.Serasa.DadosCadastraisXml
{

    public class RemessaDadosCadastraisXml : BaseGerarArquivoRemessaAdminCredito
    {
        public RemessaDadosCadastraisXml()
        {
            LayoutBancario = new LayoutDadosCadastraisXml();
        }
       
     
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo() => new MultiRecordEngine(
		typeof(RegistroDadosCadastraisXmlHeader),		
		typeof(RegistroDadosCadastraisXmlTreailer));

        /// <summary>
        /// An XmlDocument enumerates its child nodes and a new one has none, so the returned
        /// sequence is empty.
        /// </summary>
        protected override IEnumerable CrieListaDeRegistros()
		{
			var registro = new XmlDocument();

			return registro;

		}

        /// <summary>
        /// The main document is saved first, replacing any file at that path, and only then is
        /// NumeroRemessa raised to name the second file.
        /// </summary>
        public override void CorrigirArquivosQuandoNecessario(string caminhoENomeDoArquivo)
        {
			var registro  = new XmlDocument();
			AdicioneRegistros(ref registro);
			EscreverArquivo(caminhoENomeDoArquivo, registro);
			PreencherArquivoBastao(caminhoENomeDoArquivo);

		}

        private void PreencherArquivoBastao(string caminhoENomeDoArquivo)
        {
			var registroBastao = ObterCabecalhoXmlDocument();
			registroBastao.SelectSingleNode("//EnvoCad").Attributes["SeqlRms"].Value = "00002".ToString();
			var path = Path.GetFileName(caminhoENomeDoArquivo);
			var folder = Path.GetDirectoryName(caminhoENomeDoArquivo);
			// The += changes NumeroRemessa on the shared AdministracaoCredito before formatting it
			// with five digits. For example, with NumeroRemessa 7, "x_y_00003.xml" becomes
			// "x_y_00008.xml" in the same folder, and NumeroRemessa stays 8.
			var nomeArquivoBastao = ($"{ this.AdministracaoCredito.NumeroRemessa += 1:D5}.xml");
			// A name without an underscore splits into a single part, so the whole name is
			// replaced by the sequence file name.
			var partsOfArquivoBastao = path.Split('_');
			partsOfArquivoBastao[partsOfArquivoBastao.Length - 1] = nomeArquivoBastao;
			var caminhoENomeArquivoBastao = string.Join("_", partsOfArquivoBastao);
			var fullpathFileBastao = Path.Combine(folder, caminhoENomeArquivoBastao);
			EscreverArquivo(fullpathFileBastao, registroBastao);
		}

		private static void EscreverArquivo(string caminhoENomeDoArquivo, XmlDocument registro) => registro.Save(caminhoENomeDoArquivo);

		private void AdicioneRegistros(ref XmlDocument registro)
        {
			AdicionarRegistroXml(AdministracaoCredito.TransacoesAnaliseCredito, ref registro);
		}

		private void AdicionarRegistroXml(List<TransacaoAnaliseCredito>transacoes, ref XmlDocument registro)
        {
			var registroCabecalho = ObterCabecalhoXmlDocument();
			foreach (var transacao in transacoes)
			{
				foreach (var cadastroParceiro in transacao.DadosDoParceiro)
				{
					var xmlNode = ObterXmlNode(registroCabecalho, cadastroParceiro);
					// ImportNode makes a deep copy of the element, and that copy is what gets
					// appended under EnvoCad.
					registroCabecalho.SelectSingleNode("//EnvoCad")?.AppendChild(registroCabecalho.ImportNode(xmlNode, true));
				}
				// The same document is assigned on every pass, so after the loop registro holds
				// the Cli elements of all transactions. With no transactions, the caller's empty
				// document is left in place, and a null DadosDoParceiro makes the inner foreach
				// throw NullReferenceException.
				registro = registroCabecalho;
			
			}
			
		}

		private XmlNode ObterXmlNode(XmlDocument xml, CadastroParceiro dadosFiscais)
        {
			
			var cli = xml.CreateElement("Cli");
			cli.SetAttribute("TipCli", dadosFiscais.TipoDeInscricao);
			cli.SetAttribute("IdfcCli", dadosFiscais.CpfCnpj?.RetornaSomenteNumeros());
			cli.SetAttribute("NmCli", dadosFiscais.ParceiroNome.MaxLength(60));
			// EndCli is added when at least one of the seven address fields is non-empty; children
			// are appended in this order: EndCli, TelCli, EndEtnCli.
			if (!AtributosEnderecoVazios(dadosFiscais))
            {
				var endCli = xml.CreateElement("EndCli");
				endCli.SetAttribute("LgrEndCli", dadosFiscais.Endereco.MaxLength(60));
				endCli.SetAttribute("NrEndCli", dadosFiscais.NumeroDoEndereco.MaxLength(6));
				endCli.SetAttribute("CmptEndCli", dadosFiscais.ComplementoDoEndereco.MaxLength(60));
				endCli.SetAttribute("BaiEndCli", dadosFiscais.BairroDoFavorecido.MaxLength(60));
				endCli.SetAttribute("CepEndCli", dadosFiscais.Cep.RetornaSomenteNumeros().MaxLength(8));
				endCli.SetAttribute("MunEndCli", dadosFiscais.Cidade.MaxLength(60));
				endCli.SetAttribute("UfEndCli", dadosFiscais.Uf.MaxLength(8));
				cli.AppendChild(endCli);
			}
			
			if (AtributosTelCliValidos(dadosFiscais))
            {

				var telCli = xml.CreateElement("TelCli");
				// This applies the same TrimStart('0') as AtributosTelCliValidos, so the written
				// DDD is the one that was checked.
				telCli.SetAttribute("DddTelCli", dadosFiscais.Ddd.RetornaSomenteNumeros().TrimStart('0').MaxLength(2));
				telCli.SetAttribute("NrTelCli",	dadosFiscais.Telefone.RetornaSomenteNumeros().MaxLength(15));
				cli.AppendChild(telCli);
			}

			if (!AtributosEndEtnCliVazios(dadosFiscais))
            {

				var endEtnCli = xml.CreateElement("EndEtnCli");
				endEtnCli.SetAttribute("EmaiCli", dadosFiscais.EnderecoDeEmail.MaxLength(120));
				cli.AppendChild(endEtnCli);
			}

			return cli;

		}


		public bool AtributosEnderecoVazios(CadastroParceiro dadosFiscais)
		{
			var listaDadosFiscaisEndereco = new List<string>
			{
				dadosFiscais.Endereco,
				dadosFiscais.NumeroDoEndereco,
				dadosFiscais.ComplementoDoEndereco,
				dadosFiscais.BairroDoFavorecido,
				dadosFiscais.Cep,
				dadosFiscais.Cidade,
				dadosFiscais.Uf
			};

			return  listaDadosFiscaisEndereco.All(string.IsNullOrEmpty);
		}
		public bool AtributosEndEtnCliVazios(CadastroParceiro dadosFiscais)
		{
			
			return string.IsNullOrEmpty(dadosFiscais.EnderecoDeEmail);
		}
		
		public bool AtributosTelCliValidos(CadastroParceiro dadosFiscais)
		{

			// The phone needs at least 8 characters after RetornaSomenteNumeros, and the DDD
			// exactly 2 after that and TrimStart('0'). For example, a DDD that comes back as "011"
			// trims to "11" and passes, while "0" trims to "" and fails.
			return !string.IsNullOrEmpty(dadosFiscais.Telefone) && dadosFiscais.Telefone?.RetornaSomenteNumeros()?.Length >= 8
				? !string.IsNullOrEmpty(dadosFiscais.Ddd) && dadosFiscais.Ddd.RetornaSomenteNumeros().TrimStart('0').Length == 2
				:false;
        }


		const int TamanhoDois = 2;
		const int TamanhoSeis = 6;
		const int TamanhoOito = 8;
		const int TamanhoNove = 9;
		const int TamanhoQuinze = 15;
		const int TamanhoSessenta = 60;
		const int TamanhoSentoEVinte = 120;



		private XmlDocument ObterCabecalhoXmlDocument()
		{

			var xml = new XmlDocument();
			var cab = xml.CreateXmlDeclaration("1.0", "utf-8", null);
			xml.AppendChild(cab);
			xml.AppendChild(this.ObterEnvoCadElement(xml));
			return xml;
		}
		
		private XmlNode ObterEnvoCadElement(XmlDocument xml)
        {
			var cabecalhoXml = xml.CreateElement("EnvoCad");
			cabecalhoXml.SetAttribute("CnpjOgm", this.AdministracaoCredito.Cedente.CnpjCpf.RetornaSomenteNumeros());
			cabecalhoXml.SetAttribute("NmOgm", this.AdministracaoCredito.Cedente.Nome.MaxLength(60));
			cabecalhoXml.SetAttribute("NrRms", this.AdministracaoCredito.SequenciaArquivo.ToString().MaxLength(9));
			cabecalhoXml.SetAttribute("SeqlRms", "00001");
			cabecalhoXml.SetAttribute("DtRms", this.AdministracaoCredito.DataGeracao.ToString("ddMMyyyy"));
			return cabecalhoXml;
		}


	}
}
