/*
 * Describes the Itaú CNAB400 billing layout, code 341_Cnab400, through ILayoutDeCobranca and
 * ILayoutBancario. The constructor builds one TabelasDoBancoItau instance, a license-properties
 * object, and fixed lists of portfolios and boleto formats. The species, occurrence and
 * remittance-action methods all pass through to that TabelasDoBancoItau instance. Every value is
 * hard-coded here or in those two helper objects.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab400;

public class BancoItauCob400Layout : ILayoutDeCobranca, ILayoutBancario
{
	private readonly TabelasDoBancoItau _tabelasDoBancoItau;

	public string CodigoDoLayout => "341_Cnab400";

	public string DescricaoDoLayout => "Banco Itau CNAB400";

	/// <summary>
	/// Builds a new list on every read, so a caller that adds to it does not change what later
	/// reads return; Paises works the same way.
	/// </summary>
	public List<string> CodigosDeBanco => new List<string> { "341" };

	public List<string> Paises => new List<string> { "BR" };

	public int TipoLayout => EnumTipoLayoutGenerico.LayoutCobrancaRemessa.To<int>();

	public Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
	{
		return _tabelasDoBancoItau.ObterSiglaEspeciesDeDocumentos();
	}

	public List<OcorrenciaBancaria> ObterOcorrenciaBancarias()
	{
		return _tabelasDoBancoItau.OcorrenciaBancarias();
	}

	public List<string> FormatosDeBoleto { get; }

	public Dictionary<string, string> ObterAcoesRemessa()
	{
		return _tabelasDoBancoItau.ObterAcoesDaRemessa();
	}

	public Dictionary<string, string> ObterEspecieDocumento()
	{
		return _tabelasDoBancoItau.ObterEspeciesDeDocumentos();
	}

	public IPropriedadeDaLicenca PropriedadeDaLicenca { get; }

	public List<ICarteira> Carteiras { get; }

	/// <summary>
	/// Reads from the license properties created in the constructor. Those set their modality to
	/// NaoDefinido and have no setter, so this layout reports NaoDefinido.
	/// </summary>
	public ModalidadeDeBoletoEnum ModalidadeDeBoleto => PropriedadeDaLicenca.ModalidadeDeBoleto;

	public BancoItauCob400Layout()
	{
		_tabelasDoBancoItau = new TabelasDoBancoItau();
		PropriedadeDaLicenca = new BancoItauCob400PropriedadeDaLicenca();
		// Six portfolios, all of type I. Codes 109, 110 and 111 share one name and differ only by
		// code.
		Carteiras = new List<ICarteira>
		{
			new Carteira
			{
				Codigo = "109",
				Nome = "DIRETA ELETRÔNICA SEM EMISSÃO",
				Tipo = "I"
			},
			new Carteira
			{
				Codigo = "110",
				Nome = "DIRETA ELETRÔNICA SEM EMISSÃO",
				Tipo = "I"
			},
			new Carteira
			{
				Codigo = "111",
				Nome = "DIRETA ELETRÔNICA SEM EMISSÃO",
				Tipo = "I"
			},
			new Carteira
			{
				Codigo = "112",
				Nome = "ESCRITURAL ELETRÔNICA - SIMPLES / CONTRATUAL",
				Tipo = "I"
			},
			new Carteira
			{
				Codigo = "176",
				Nome = "Carteira 176 - ShopLine",
				Tipo = "I"
			},
			new Carteira
			{
				Codigo = "115",
				Nome = "ESCRITURAL ELETRÔNICA - SIMPLES / FAIXA NOSSO NUMERO LIVRE",
				Tipo = "I"
			}
		};
		FormatosDeBoleto = new List<string> { "341_Boleto", "341_BoletoComprovanteEntrega", "341_BoletoLogoBancoRecibo", "341_BoletoLogoBancoReciboComPIX_V2" };
	}
}
