/*
 * Describes the Banco BBM correspondent-of-Bradesco CNAB400 collection layout: its identity
 * values, two wallets and boleto formats. The constructor builds every list and helper once per
 * instance. The Obter* methods only forward to a TabelasDoBancoBradescoCob400 object from the
 * Bradesco Cnab400 namespace, so the occurrences, actions and document species come from that
 * table class rather than from BBM-specific data.
 */
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400;
using MeldeVel.Infra.Arquivos.Layouts;
using static MeldeVel.Infra.Tipos.Extensoes.ConvertExtentions;
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400BBM;

public class BancoBradescoCob400LayoutBbm : ILayoutDeCobranca, ILayoutBancario
{
    /// <summary>
    /// Created in the constructor and only read afterwards; all four Obter* methods forward to it.
    /// </summary>
    private readonly TabelasDoBancoBradescoCob400 _tabelasDoBancoBradesco;
    public BancoBradescoCob400LayoutBbm()
    {
        _tabelasDoBancoBradesco = new TabelasDoBancoBradescoCob400();

        PropriedadeDaLicenca = new BancoBradescoCobPropriedadeDaLicenca();
        
        // Both wallets share the same name and type 1, so only Codigo (09 or 19) tells them apart.
        Carteiras = new List<ICarteira>()
            {
                new Carteira()
                {
                    Codigo = "09",
                    Nome = "Banco BBM Correspondente Bradesco",
                    Tipo = "1"
                },
                new Carteira()
                {
                    Codigo = "19",
                    Nome = "Banco BBM Correspondente Bradesco",
                    Tipo = "1"
                }
            };
        
        // Each boleto format code starts with the 237 bank prefix, matching CodigosDeBanco.
        FormatosDeBoleto = new List<string>()
            {
                "237_Boleto",
                "237_BoletoComprovanteEntrega",
                "237_BoletoLogoBancoRecibo"
            };
    }
    
    public string CodigoDoLayout => "237_CNAB400_BBM";
    public string DescricaoDoLayout => "Banco BBM Correspondente Bradesco CNAB400";
    /// <summary>
    /// Expression-bodied, so each read returns a new list and caller changes to it are not kept;
    /// Carteiras and FormatosDeBoleto instead return the same list built in the constructor.
    /// </summary>
    public List<string> CodigosDeBanco => new() { "237" };
    public List<string> Paises => new() { "BR" };
    public int TipoLayout => EnumTipoLayoutGenerico.LayoutCobrancaRemessa.To<int>();
    
    public Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
    {
        return _tabelasDoBancoBradesco.ObterSiglaEspeciesDeDocumentos();
    }

    public List<OcorrenciaBancaria> ObterOcorrenciaBancarias()
    {
        return _tabelasDoBancoBradesco.OcorrenciaBancarias();
    }

    public List<string> FormatosDeBoleto { get; }

    public Dictionary<string, string> ObterAcoesRemessa()
    {
        return _tabelasDoBancoBradesco.ObterAcoesDaRemessa();
    }

    public Dictionary<string, string> ObterEspecieDocumento()
    {
        return _tabelasDoBancoBradesco.ObterEspeciesDeDocumentos();
    }
    public IPropriedadeDaLicenca PropriedadeDaLicenca { get; }
    public List<ICarteira> Carteiras { get; }
    /// <summary>
    /// Read through PropriedadeDaLicenca on every access, so it always follows what that object
    /// reports.
    /// </summary>
    public ModalidadeDeBoletoEnum ModalidadeDeBoleto => PropriedadeDaLicenca.ModalidadeDeBoleto;
}
