/*
 * Describes the Santander Pix API layout that needs no remittance file. It sets the layout code,
 * bank 033, country BR, one PIX wallet of type "P" and the QR-code slip format. It also provides
 * one-entry lookup tables for document species, remittance actions and bank occurrences. Its
 * modality comes from the licence properties created in the constructor.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.Layouts;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSantander.Pix.SemRem;

public class BancoSantanderCobPixSemRemessaLayout : ILayoutDeCobranca, ILayoutBancario
{
    public BancoSantanderCobPixSemRemessaLayout()
    {
        PropriedadeDaLicenca = new BancoSantanderCobPixSemRemessaPropriedadeDaLicenca();
        Carteiras = new()
        {
            new Carteira { Codigo = "PIX", Nome = "Banco Santander PIX API - Sem Remessa de Arquivo", Tipo = "P" },
        };
        FormatosDeBoleto = new () { "033_PIX_QrCode" };
    }

    public string CodigoDoLayout => "033_PIX_API";

    public string DescricaoDoLayout => "Banco Santander PIX API - Sem Remessa de Arquivo";

    /// <summary>
    /// Expression-bodied lists and the lookup methods build a new instance on every access or call,
    /// so changes made by a caller are not kept.
    /// </summary>
    public List<string> CodigosDeBanco => new() { "033" };

    public List<string> Paises => new() { "BR" };

    /// <summary>
    /// Reported as the remittance collection layout type, converted to int.
    /// </summary>
    public int TipoLayout => EnumTipoLayoutGenerico.LayoutCobrancaRemessa.To<int>();

    public Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
    {
        return new Dictionary<string, string>
        {
            { "PIX", "PIX" }
        };
    }

    public List<OcorrenciaBancaria> ObterOcorrenciaBancarias()
    {
        return new List<OcorrenciaBancaria>
        {
            new()
            {
                // The single occurrence "00" leaves the slip's status unchanged.
                Codigo = "00",
                Descricao = "PIX",
                StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
            }
        };
    }

    public List<string> FormatosDeBoleto { get; }

    public Dictionary<string, string> ObterAcoesRemessa()
    {
        return new Dictionary<string, string>
        {
            { "PIX", "PIX API Registro" }
        };
    }

    public Dictionary<string, string> ObterEspecieDocumento()
    {
        return new Dictionary<string, string>
        {
            {"PIX", "PIX"}
        };
    }

    public IPropriedadeDaLicenca PropriedadeDaLicenca { get; }

    public List<ICarteira> Carteiras { get; }

    /// <summary>
    /// Delegates to the licence properties, which fix the modality to Pix.
    /// </summary>
    public ModalidadeDeBoletoEnum ModalidadeDeBoleto => PropriedadeDaLicenca.ModalidadeDeBoleto;
}
