/*
 * Describes the CNAB 240 collection remittance layout "237_CNAB240_UNI" to the rest of the
 * program. It exposes fixed identity values: code, description, bank 237, country BR and layout
 * type. The constructor sets up two carteiras and three boleto format names once. Its lookups for
 * document species, their abbreviations, bank occurrences and remittance actions all forward to
 * one TabelasDoBancoBradescoCob240 instance created with the layout. ModalidadeDeBoleto is read
 * through the license-property object, which is also created in the constructor.
 */
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab240;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab240.Registros;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos;
using MeldeVel.Infra.Tipos.Extensoes;
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab240UNI;
public class BancoBradescoCob240LayoutUni : ILayoutDeCobranca, ILayoutBancario
{
    private readonly TabelasDoBancoBradescoCob240 _tabelasBancoBradesco;

    public BancoBradescoCob240LayoutUni()
    {
        _tabelasBancoBradesco = new TabelasDoBancoBradescoCob240();

        PropriedadeDaLicenca = new BancoBradescoCobPropriedadeDaLicenca();

        // Both carteiras share the same name and Tipo "1" and differ only in Codigo, "09" and
        // "19".
        Carteiras = new List<ICarteira>
        {
            new Carteira
            {
                Codigo = "09",
                Nome = "Uniprime Cooperativa Correspondente Bradesco",
                Tipo = "1"
            },
            new Carteira
            {
                Codigo = "19",
                Nome = "Uniprime Cooperativa Correspondente Bradesco",
                Tipo = "1"
            }
        };

        FormatosDeBoleto = new List<string>()
        { 
            "237_Boleto",
            "237_BoletoComprovanteEntrega",
            "237_BoletoLogoBancoRecibo"
        };
    }

    public string CodigoDoLayout => "237_CNAB240_UNI";
    public string DescricaoDoLayout => "Uniprime Cooperativa Correspondente Bradesco CNAB240";
    /// <summary>
    /// Expression-bodied, like Paises below, so each read builds a new list, and changes a caller
    /// makes to it are not seen by later reads.
    /// </summary>
    public List<string> CodigosDeBanco => new List<string> { "237" };
    public List<string> Paises => new List<string> { "BR" };

    public int TipoLayout => EnumTipoLayoutGenerico.LayoutCobrancaRemessa.To<int>();

    public Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
    {
        return _tabelasBancoBradesco.ObterSiglaEspeciesDeDocumentos();
    }
    public List<OcorrenciaBancaria> ObterOcorrenciaBancarias()
    {
        return _tabelasBancoBradesco.OcorrenciaBancarias();
    }

    public List<string> FormatosDeBoleto { get; }

    public Dictionary<string, string> ObterAcoesRemessa()
    {
        return _tabelasBancoBradesco.ObterAcoesDaRemessa();
    }

    public Dictionary<string, string> ObterEspecieDocumento()
    {
        return _tabelasBancoBradesco.ObterEspeciesDeDocumentos();
    }

    public IPropriedadeDaLicenca PropriedadeDaLicenca { get; }
    public List<ICarteira> Carteiras { get; }

    /// <summary>
    /// Evaluated on every read and depends on PropriedadeDaLicenca, which the constructor always
    /// assigns.
    /// </summary>
    public ModalidadeDeBoletoEnum ModalidadeDeBoleto => PropriedadeDaLicenca.ModalidadeDeBoleto;
}
