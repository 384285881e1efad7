/*
 * Prepares Bradesco Pix charges for printing with the Pix 750 and Pix API layouts. CalcularBoleto
 * stamps every document with the first document's bank number plus a modulo 11 digit and with the
 * account's carteira code. It gives each document lacking a nosso número a new GUID value, which
 * also becomes its TxIdPix. ObterBoletoParaImpressao runs that calculation itself and then renders
 * with the account's boleto layout.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Pix.Pix750;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Pix.PixApi;
using MeldeVel.Infra.Arquivos.ModulosDeCalculos;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Pix;

public class BancoBradescoProcessarPix : BaseProcessadorDeBoleto
{
    private readonly ModuloCalculo _moduloDeCalculo;
    public BancoBradescoProcessarPix()
    {
        LayoutsBancario = new List<ILayoutDeCobranca>
        {
            new BancoBradescoCobPix750Layout(),
            new BancoBradescoCobPixApiLayout(),
        };
        _moduloDeCalculo = new ModuloCalculo();
    }

    public override void CalcularBoleto(List<DocumentoCobranca> documentosCobranca)
    {
        var numeroBancoCalculo = CalculaDigitoDoBancoEObterNumero(documentosCobranca.FirstOrDefault()?.NumeroBanco);

        foreach (var documento in documentosCobranca)
        {
            documento.NumeroBanco = numeroBancoCalculo;
            documento.Carteira = ContaCorrenteCobranca.Carteira.Codigo;
            // Documents that already have a nosso número keep it and skip the TxIdPix assignment,
            // leaving TxIdPix as it was.
            if (!string.IsNullOrEmpty(documento.NossoNumero?.Trim()))
            {
                continue;
            }
            documento.NossoNumero = CalcularNossoNumero();
            documento.TxIdPix = documento.NossoNumero;
        }
    }

    private string CalculaDigitoDoBancoEObterNumero(string numeroBanco)
    {
        // Only the part before the first hyphen is kept and used for the digit, so "237" and
        // "237-x" both become "237-d" and re-running gives the same result.
        return string.IsNullOrEmpty(numeroBanco) ? numeroBanco : numeroBanco.Split('-')[0] + "-" +
                                  _moduloDeCalculo.CalculaDigitoModulo11(numeroBanco.Split('-')[0]).To<string>();
    }

    private string CalcularNossoNumero()
    {
        return ObterNovoGuid();
    }

    public override Dictionary<DocumentoCobranca, MemoryStream> ObterBoletoParaImpressao(List<DocumentoCobranca> documentosCobranca)
    {
        using ImpressaoBoleto impressaoBoleto = new ImpressaoBoleto();
        CalcularBoleto(documentosCobranca);
        return impressaoBoleto.ObterBoletoParaImpressao(documentosCobranca, ContaCorrenteCobranca.LayoutDeBoleto, ContaCorrenteCobranca.LayoutDeBoletoStream);
    }
}
