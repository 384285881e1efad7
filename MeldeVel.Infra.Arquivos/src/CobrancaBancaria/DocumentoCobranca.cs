/*
 * Carries one boleto's data through calculation, printing and remessa generation: amounts, dates,
 * parties, instructions, messages, PIX and barcode fields, and images. The constructor creates the
 * nested parties, accounts, lists and images so that they start empty rather than null.
 * TabelasCustomizadas, EmailCliente and the string fields stay null until assigned.
 * ContaCorrenteCobranca overwrites the bank number, cedente, cedente account, carteira,
 * beneficiary texts, discount and images on each document before calculating or printing. Two
 * computed flags work out who issues the boleto and who emails it from
 * TipoEmissaoDistribuicaoTituloEnum.
 */
using System;
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.Enums;
using MeldeVel.Infra.Arquivos.NotasFiscais;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria
{
    public class DocumentoCobranca : IDocumento
    {
        public DocumentoCobranca()
        {
            Sacado = new EntidadeBancaria();
            SacadorAvalista = new EntidadeBancaria();
            ContaCorrenteSacado = new IdentificacaoDaContaCorrente();
            Cedente = new EntidadeBancaria();
            ContaCorrenteCedente = new IdentificacaoDaContaCorrente();
            NotasFiscais = new List<INotaFiscal>();
            Mensagens = new List<IMensagem>();
            MeusCampos = new List<IMeusCampos>();
            // TabelaCustomizada starts as a bare object rather than null. The separate
            // TabelasCustomizadas dictionary is not created here.
            TabelaCustomizada = new object();
            // This placeholder is replaced by the account's ImagemCampanha when the document is
            // stamped.
            ImagemCampanha = new Imagem();
            CamposBoleto = new List<IMeusCampos>();
            ErrosRegistro = new List<string>();
            OcorrenciaCobranca = new OcorrenciaCobranca();
            // Holds further DocumentoCobranca instances of the same type, starting with none.
            CarnesCobranca = new List<DocumentoCobranca>();
            NotasFiscaisNfse = new List<INotaFiscal>();
            DocumentosRateio = new List<DocumentoRateio>();
        }

        public List<DocumentoCobranca> CarnesCobranca { get; set; }
        public string NumeroControle { get; set; } //Campo usado no Caixa     
        public string NossoNumero { get; set; }
        public string NossoNumeroCorrespondente { get; set; }
        public string NumeroDocumento { get; set; }
        /// <summary>
        /// Replaced during stamping by the result of the account's Cedente.Copy(), and read
        /// afterwards to build both beneficiary texts.
        /// </summary>
        public IEntidadeBancaria Cedente { get; set; }
        /// <summary>
        /// Set during stamping from the account's cedente account, with the agency and account
        /// digits split off at '-'.
        /// </summary>
        public IIdentificacaoDaContaCorrente ContaCorrenteCedente { get; set; }
        public DateTime DataDocumento { get; set; }
        public DateTime DataVencimento { get; set; }
        public DateTime DataProcessamento { get; set; }
        public decimal ValorDocumento { get; set; }
        /// <summary>
        /// Stamping sets this from the first Codigo 1 discount message by Ordem, if there is one;
        /// otherwise it keeps its earlier value.
        /// </summary>
        public decimal ValorDesconto { get; set; }
        public decimal ValorMoraMulta { get; set; }
        /// <summary>
        /// Read-only alias for ValorMoraMulta; to change it, set ValorMoraMulta.
        /// </summary>
        public decimal ValorMulta => ValorMoraMulta;
        public bool MultaEmPercentual { get; set; }
        public bool JurosEmPercentul { get; set; }
        public decimal JurosPorDia { get; set; }
        public decimal ValorCobrado { get; set; }
        public List<IMensagem> Mensagens { get; set; }
        public IEntidadeBancaria Sacado { get; set; }
        public IIdentificacaoDaContaCorrente ContaCorrenteSacado { get; set; }
        public IEntidadeBancaria SacadorAvalista { get; set; }
        public string CodigoDeBarras { get; set; }
        public string LinhaDigitavel { get; set; }
        public List<INotaFiscal> NotasFiscais { get; set; }
        public bool BancoGeraNossoNumero { get; set; }
        public string TipoDocumento { get; set; }
        public string Aceito { get; set; }
        public string Moeda { get; set; }
        public string SiglaMoeda { get; set; }
        public string CodigoInstrucao1 { get; set; }
        public string Instrucao1 { get; set; }
        public string CodigoInstrucao2 { get; set; }
        public string Instrucao2 { get; set; }
        public decimal QuantidadeMoeda { get; set; }
        /// <summary>
        /// Holds the carteira code as a string. Stamping sets it from the account's
        /// Carteira.Codigo.
        /// </summary>
        public string Carteira { get; set; }
        public string TipoCarteira { get; set; }
        public string UsoDoBanco { get; set; }
        public string CodigoCip { get; set; }
        public string Demonstrativo { get; set; }
        public bool CendenteDifBoleto { get; set; }
        public string AgenciaCedente { get; set; }
        public string ContaCedente { get; set; }
        public string LocalPagamento { get; set; }
        /// <summary>
        /// Stamping sets this to the account's full BancoNumero, including the dash and digit.
        /// </summary>
        public string NumeroBanco { get; set; }
        public int CodigoBaixaDevolucao { get; set; }
        public int DiasParaBaixaDevolucao { get; set; }
        public IImagem Logomarca { get; set; }
        public string Observacao { get; set; }
        public int ProtestarEmDias { get; set; }
        public int AplicarMultaAposDiaDoVencimento { get; set; }
        public int AplicarJurosAposDiaDoVencimento { get; set; }
        public List<IMeusCampos> MeusCampos { get; set; }
        public string Instrucao3 { get; set; }
        public int ValorInstrucao3 { get; set; }
        public int ValorInstrucao1 { get; set; }
        public int NumeroDaParcelaDoCarne { get; set; }
        public string AgenciaDebito { get; set; }
        public string ContaCorrenteDebito { get; set; }
        public DateTime DataLimiteDesconto { get; set; }
        public decimal ValorAbatimento { get; set; }
        public decimal ValorOutrosAcrescimos { get; set; }
        public decimal ValorMultaAtraso { get; set; }
        public decimal ValorJurosPorAtraso { get; set; }
        public decimal ValorJurosDiaAtraso { get; set; }
        public decimal PercentualMultaAtraso { get; set; }
        public decimal PercentualJurosDiaAtraso { get; set; }
        public int DiasProtesto { get; set; }
        public bool ProtestoDiasUteis { get; set; }
        public bool NaoGerarMensagemProtesto { get; set; }
        public bool NaoGerarMensagemMulta { get; set; }
        public bool NaoGerarMensagemJuros { get; set; }
        public string InstrucoesCaixa { get; set; }
        public object TabelaCustomizada { get; set; }
        public IImagem ImagemCampanha { get; set; }
        public bool UsarTagDestinatarioReciboPagador { get; set; }
        public string TagParaEnderecoDestinatario { get; set; }
        public string EnderecoDestinatarioReciboPagador { get; set; }
        /// <summary>
        /// Stamping gives this and IdentificacaoBeneficiarioRecibo the same text.
        /// </summary>
        public string IdentificacaoBeneficiarioBoleto { get; set; }
        public string IdentificacaoBeneficiarioRecibo { get; set; }
        public IImagem LogoDoBanco { get; set; }
        public List<IMeusCampos> CamposBoleto { get; set; }
        public EmailCliente EmailCliente { get; set; }
        public int DiaLimitePagamento { get; set; }
        public string CodigoConvenio { get; set; }
        public bool MoedaEstrangeira { get; set; }
        public List<string> ErrosRegistro { get; set; }
        public StatusDeBoletoEnum StatusRegistro { get; set; }
        /// <summary>
        /// Not created by the constructor, so it is null until assigned.
        /// </summary>
        public Dictionary<string, object> TabelasCustomizadas { get; set; }
        public DateTime DataGeracaoBoleto { get; set; }
        public bool MensagemDeProtesto { get; set; }
        public bool GerarRegistroNotaFiscalNaRemessa { get; set; }
        public decimal DescontoFinanceiro { get; set; }
        public string QrCodePix { get; set; }
        public string LinkUrlPix { get; set; }
        public string TxIdPix { get; set; }
        public TipoProtestoNegativacaoEnum ProtestoNegativacao { get; set; }
        public TipoCobrancaEnum TipoCobrancaEnum { get; set; }
        public string ChavePix { get; set; }
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto { get; set; }
        public OcorrenciaCobranca OcorrenciaCobranca { get; set; }
        public bool GerarQrCodePix { get; set; }
        public int TipoChavePix { get; set; }
        public bool RecalcularNossoNumero { get; set; }
        public List<INotaFiscal> NotasFiscaisNfse { get; set; }
        public int ParcelamentoCartao { get; set; }
        public string InformacaoCobranca { get; set; }
        public int ChequeC1 { get; set; }
        public int ChequeC2 { get; set; }
        public int ChequeC3 { get; set; }
        public string NumeroDoCheque { get; set; }
        public string ChequeCodigoDeBarra { get; set; }
        public string JsonEnviadoNaApi { get; set; }
        public List<DocumentoRateio> DocumentosRateio { get; set; }

        public BoletoIdentificadoPorEnum
            BoletoIdentificadoPor { get; set; } //SE BOLETO ELE IMPRIME "NOSSO NÚMERO" NA FICHA DE COMPENSAÇÃO
        //CASO SEJA CONTRATO ELE IMPRIME O MESMO BOLETO, PORÉM IMPRIME "CÓD. CONTRATO"

        public decimal ValorAquisicao { get; set; }
        public DateTime DataProtesto { get; set; }
        public string JsonRetornoApi { get; set; }
        public bool AjustarDpiNoPdf { get; set; }

        public TipoEmissaoDistribuicaoTituloGenericoEnum TipoEmissaoDistribuicaoTituloEnum { get; set; }

        /// <summary>
        /// True for BancoEmiteEnvia and BancoEmiteEnviaEmail. A new list is built on every read.
        /// </summary>
        public bool BancoEmiteBoleto =>
            new List<TipoEmissaoDistribuicaoTituloGenericoEnum>
            {
                TipoEmissaoDistribuicaoTituloGenericoEnum.BancoEmiteEnvia,
                TipoEmissaoDistribuicaoTituloGenericoEnum.BancoEmiteEnviaEmail
            }.Contains(TipoEmissaoDistribuicaoTituloEnum);

        /// <summary>
        /// True for EmpresaEmiteBancoEnviaEmail and BancoEmiteEnviaEmail, so BancoEmiteEnviaEmail
        /// makes both flags true while BancoEmiteEnvia sets only BancoEmiteBoleto.
        /// </summary>
        public bool BancoEnviaBoletoPorEmail =>
            new List<TipoEmissaoDistribuicaoTituloGenericoEnum>
            {
                TipoEmissaoDistribuicaoTituloGenericoEnum.EmpresaEmiteBancoEnviaEmail,
                TipoEmissaoDistribuicaoTituloGenericoEnum.BancoEmiteEnviaEmail
            }.Contains(TipoEmissaoDistribuicaoTituloEnum);
    }
}
