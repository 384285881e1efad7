/*
 * Describes the bank 274 (BMP) CNAB400 collection remittance layout: its code, description, bank
 * code, country, wallets and boleto print formats. Lookup tables for document species, their
 * abbreviations, bank occurrences and remittance actions come from one TabelasDoBancoBmpCob400
 * instance created in the constructor, and each Obter method delegates to it. ModalidadeDeBoleto
 * is read through the license property object, which is also set in the constructor.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBMP.Cnab400;

public class BancoBmpCob400Layout : ILayoutDeCobranca
{
    private readonly TabelasDoBancoBmpCob400 _tabelasDoBancoBradesco;

    public BancoBmpCob400Layout()
    {
        this._tabelasDoBancoBradesco = new TabelasDoBancoBmpCob400();

        this.PropriedadeDaLicenca = new BancoBmpCobPropriedadeDaLicenca();

        // Each wallet uses the same string for Codigo and Tipo. RemessaBancoBmpCob400 pads Codigo
        // to three digits for the company identification, and it only writes email detail records
        // for "01".
        this.Carteiras = new List<ICarteira>
        {
            new Carteira
            {
                Codigo = "01",
                Nome = "Cobrança Simples",
                Tipo = "01"
            },
            new Carteira
            {
                Codigo = "09",
                Nome = "Cobrança Registrada",
                Tipo = "09"
            },
            new Carteira
            {
                Codigo = "19",
                Nome = "Carteira Com Registro",
                Tipo = "19"
            }
        };

        this.FormatosDeBoleto = new List<string>
        {
            "274_Boleto",
            "274_BoletoComprovanteEntrega",
        };
    }

    public string CodigoDoLayout => "274_CNAB400";

    public string DescricaoDoLayout => "Banco BMP CNAB400";

    /// <summary>
    /// Each read builds a new list, so a caller that changes the result does not affect later
    /// reads.
    /// </summary>
    public List<string> CodigosDeBanco => new List<string> { "274" };

    public List<string> Paises => new List<string> { "BR" };
    public int TipoLayout => EnumTipoLayoutGenerico.LayoutCobrancaRemessa.To<int>();
    public Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
    {
        return this._tabelasDoBancoBradesco.ObterSiglaEspeciesDeDocumentos();
    }

    public List<Bancos.Ocorrencias.OcorrenciaBancaria> ObterOcorrenciaBancarias()
    {
        return this._tabelasDoBancoBradesco.OcorrenciaBancarias();
    }

    public List<string> FormatosDeBoleto { get; }

    public Dictionary<string, string> ObterAcoesRemessa()
    {
        return this._tabelasDoBancoBradesco.ObterAcoesDaRemessa();
    }

    public Dictionary<string, string> ObterEspecieDocumento()
    {
        return this._tabelasDoBancoBradesco.ObterEspeciesDeDocumentos();
    }

    public IPropriedadeDaLicenca PropriedadeDaLicenca { get; }
    public List<ICarteira> Carteiras { get; }
    /// <summary>
    /// PropriedadeDaLicenca is assigned in the constructor, so this forwards to a non-null object.
    /// </summary>
    public ModalidadeDeBoletoEnum ModalidadeDeBoleto => this.PropriedadeDaLicenca.ModalidadeDeBoleto;
}
