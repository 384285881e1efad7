/*
 * Describes one billing remittance layout for bank code 237. It gives the layout code and
 * description, the bank and country codes, the wallets and boleto formats offered, and the
 * document species, occurrences and remittance actions. The lists are built in the constructor.
 * Each table lookup and the boleto modality are fetched again on every call.
 */
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400BPA;

public class BancoBradescoCob400LayoutPara :
    ILayoutDeCobranca,
    ILayoutBancario
{
    /// <summary>
    /// Built once per layout instance; each Obter method below forwards to it, so species,
    /// occurrences and remittance actions all come from this one object.
    /// </summary>
    private readonly TabelasDoBancoBradescoCob400 _tabelasDoBancoBradesco;

    public BancoBradescoCob400LayoutPara()
    {
        _tabelasDoBancoBradesco = new TabelasDoBancoBradescoCob400();

        PropriedadeDaLicenca = new BancoBradescoCobPropriedadeDaLicenca();
        // Carteiras and FormatosDeBoleto are created here once and returned as the same list on
        // every read, so whatever a caller adds or removes stays for the life of this instance.
        Carteiras = new List<ICarteira>
        {
            new Carteira { Codigo = "09", Nome = "Banco Para commo Correspondente Bradesco", Tipo = "1" },
            new Carteira { Codigo = "19", Nome = "Banco Para como Correspondente Bradesco", Tipo = "1" }
        };
        FormatosDeBoleto =
            new List<string>
            {
                "237_Boleto",
                "237_BoletoComprovanteEntrega",
                "237_BoletoLogoBancoRecibo",
            };
    }

    public string CodigoDoLayout => "237_CNAB400_BPA";

    public string DescricaoDoLayout => "Banco Para como Correspondente Bradesco CNAB400";

    /// <summary>
    /// A new one-element list is built on each read, so changing the returned list affects no other
    /// caller; Paises below works the same way.
    /// </summary>
    public List<string> CodigosDeBanco => new [] {"237" }.ToList();

    public List<string> Paises => new[] { "BR" }.ToList();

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

    public ModalidadeDeBoletoEnum ModalidadeDeBoleto => PropriedadeDaLicenca.ModalidadeDeBoleto;
}
