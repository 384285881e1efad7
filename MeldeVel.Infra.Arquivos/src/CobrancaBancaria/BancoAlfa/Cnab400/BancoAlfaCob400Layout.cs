/*
 * Describes the CNAB400 remittance layout for bank code "025". It lists the four carteira codes,
 * the boleto formats and the layout identity, and passes the species, occurrence and
 * remittance-action lookups to TabelasDoBancoAlfaCob400. The boleto modality comes from
 * PropriedadeDaLicenca, which the constructor creates.
 */
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoAlfa.Cnab400;

public class BancoAlfaCob400Layout : ILayoutDeCobranca, ILayoutBancario
{
    private readonly TabelasDoBancoAlfaCob400 _tabelasDoBancoAlfa;

    public BancoAlfaCob400Layout()
    {
        _tabelasDoBancoAlfa = new TabelasDoBancoAlfaCob400();
        PropriedadeDaLicenca = new BancoAlfaCobPropriedadeDaLicenca();
        // These four codes are the ones CalcularNossoNumero replaces with "00" when it computes
        // the NossoNumero check digit.
        Carteiras = new List<ICarteira>
        {
            //Todas Carteiras normais ou vinculadas usam esta carteira
            new Carteira {Codigo = "11", Nome = "Cobrança Registrada", Tipo="1"},        
            new Carteira {Codigo = "21", Nome = "Cobrança Registrada", Tipo="1"},        
            new Carteira {Codigo = "31", Nome = "Cobrança Registrada", Tipo="1"},        
            new Carteira {Codigo="41", Nome="Cobrança Registrada", Tipo="1"},        
        };

        FormatosDeBoleto = new List<string> { "025_Boleto", "025_BoletoLogoBancoRecibo" };
    }

    public string CodigoDoLayout => "025_CNAB400";
    public string DescricaoDoLayout => "Banco Alfa CNAB400";

    /// <summary>
    /// CodigosDeBanco and Paises build a new list on every read, so changes a caller makes to them
    /// are not kept.
    /// </summary>
    public List<string> CodigosDeBanco => new List<string> { "025" };

    public List<string> Paises => new List<string> { "BR"};

    /// <summary>
    /// The layout type is the integer value of LayoutCobrancaRemessa.
    /// </summary>
    public int TipoLayout => EnumTipoLayoutGenerico.LayoutCobrancaRemessa.To<int>();

    public Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
    {
        return _tabelasDoBancoAlfa.ObterSiglaEspeciesDeDocumentos();
    }

    public List<OcorrenciaBancaria> ObterOcorrenciaBancarias()
    {
        return _tabelasDoBancoAlfa.OcorrenciaBancarias();
    }

    public List<string> FormatosDeBoleto { get; }

    public Dictionary<string, string> ObterAcoesRemessa()
    {
        return _tabelasDoBancoAlfa.ObterAcoesDaRemessa();
    }

    public Dictionary<string, string> ObterEspecieDocumento()
    {
        return _tabelasDoBancoAlfa.ObterEspeciesDeDocumentos();
    }

    public IPropriedadeDaLicenca PropriedadeDaLicenca { get; }

    public List<ICarteira> Carteiras { get; }
    public ModalidadeDeBoletoEnum ModalidadeDeBoleto => PropriedadeDaLicenca.ModalidadeDeBoleto;
}
