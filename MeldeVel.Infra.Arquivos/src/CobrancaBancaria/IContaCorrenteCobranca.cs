/*
 * A bank collection account is modelled through one contract that gathers its bank identity,
 * beneficiary and account, the nosso numero range, remittance settings, boleto layout and images,
 * Pix and discount options, and the documents and occurrences it handles. Callers fill the
 * settable properties and the document list, then ask for remittance files, return-file reading,
 * boleto calculation or printable boletos through the methods. Bank code, number and name are
 * read-only here and are passed in together through AtribuirBanco.
 */
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.Enums;
using System;
using System.Collections.Generic;
using System.IO;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria
{
  public interface IContaCorrenteCobranca
  {
    DateTime DataDoArquivo { get; }

    string LayoutDeCobranca { get; set; }

    string NomeArquivo { get; }

    string Banco { get; }

    string BancoNumero { get; }

    string BancoNome { get; }

    IEntidadeBancaria Cedente { get; set; }

    IIdentificacaoDaContaCorrente ContaCedente { get; set; }

    /// <summary>
    /// The nosso numero range start, end and last value are strings, so any arithmetic on them
    /// requires parsing first.
    /// </summary>
    string InicioNossoNumero { get; set; }

    string FimNossoNumero { get; set; }

    string UltimoNossoNumero { get; set; }

    string CodigoConvenio { get; set; }

    string AcaoRemessa { get; set; }

    int NumeroRemessa { get; set; }

    bool EhRemessa { get; set; }

    bool EhGeracao { get; set; }

    string LocalDePagamento { get; set; }

    string InstrucaoDeBoleto { get; set; }

    bool UsarImagemBancoCustomizada { get; set; }

    int ArquivoImagemCustomizadaBanco { get; set; }

    string ArquivoLogotipo { get; set; }

    /// <summary>
    /// DocumentosCobranca can be replaced, but DocumentosDebitoCc and OcorrenciasCobranca are
    /// get-only, so callers can only change those two lists in place.
    /// </summary>
    List<DocumentoCobranca> DocumentosCobranca { get; set; }

    List<DocumentoDebitoCc> DocumentosDebitoCc { get; }

    ICarteira Carteira { get; set; }

    void CarregarLicenca();

    IPropriedadeDaLicenca PropriedadeDaLicenca { get; }

    IImagem ImagemCampanha { get; set; }

    CorrespondenteBancarioEnum CorrespondenteBancarioEnum { get; set; }

    bool AlterarBeneficiarioBoleto { get; set; }

    string IdentificacaoBeneficiarioBoleto { get; set; }

    string LayoutDeBoleto { get; set; }

    IImagem LogoDoBanco { get; set; }

    List<OcorrenciaCobranca> OcorrenciasCobranca { get; }

    /// <summary>
    /// The progress callback is optional and defaults to null.
    /// </summary>
    void LeiaArquivoDeRetorno(string nomeELocalDoArquivo, Action<int, int, string> progresso = null);

    void GeraArquivoDeRemessa(string nomeELocalDoArquivo);

    string OutrasInformacoes1 { get; set; }

    string OutrasInformacoes2 { get; set; }

    string OutrasInformacoes3 { get; set; }

    ModalidadeDeBoletoEnum ModalidadeDeCobranca { get; set; }

    bool HabilitarDescontoAvancado { get; set; }

    void CalcularBoleto(List<DocumentoCobranca> documentosCobranca);

    /// <summary>
    /// The result is keyed by DocumentoCobranca using the dictionary's default comparer, so lookups
    /// match by reference unless that type overrides Equals and GetHashCode.
    /// </summary>
    Dictionary<DocumentoCobranca, MemoryStream> ObterBoletoParaImpressao(List<DocumentoCobranca> documentosCobranca);

    bool DescontoPorDiaDeAntecipacao { get; set; }

    void AtribuirCamposCustomizados(List<IMeusCampos> meusCampos);

    MemoryStream LayoutDeBoletoStream { get; set; }

    /// <summary>
    /// Three separate advanced-discount slots exist, each taking its own
    /// TipoDeDescontoAvancadoEnum.
    /// </summary>
    TipoDeDescontoAvancadoEnum DescontoAvancado1Enum { get; set; }

    TipoDeDescontoAvancadoEnum DescontoAvancado2Enum { get; set; }

    TipoDeDescontoAvancadoEnum DescontoAvancado3Enum { get; set; }

    bool GerarQrCodePix { get; set; }

    string SacadorAvalistaLicenca { get; set; }

    bool EhImpressaoCarne { get; set; }

    string ConvenioCheque { get; set; }

    string AgenciaEntrega { get; set; }

    string CampoNomeCedenteRemessa { get; }

    /// <summary>
    /// Takes the bank code, number and name together, the three values the get-only Banco,
    /// BancoNumero and BancoNome expose.
    /// </summary>
    void AtribuirBanco(string bancoCodigo, string bancoNumero, string bancoNome);

    /// <summary>
    /// caminhoPadrao is optional and defaults to null.
    /// </summary>
    void AtribuiLogoDoBanco(string bancoNumero, string caminhoPadrao = null);
  }
}
