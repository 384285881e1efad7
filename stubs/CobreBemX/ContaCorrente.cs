// Stand-in for the CobreBemX COM component (boleto and CNAB remittance/return engine): only the members that 008's
// callers use, written from those callers. It holds the account's settings and its lists (documents, own data,
// e-mail addresses, return occurrences). What the real component takes from the bank's licence file (the bank, its
// layouts, masks and document types) and all that is bound to it (computing the slips, their HTML, writing the
// remittance and reading a return file) is not here: no licence file is accepted, so those parts refuse.
using System;
using System.Collections;
using System.Collections.Generic;

namespace CobreBemX
{
    /// <summary>A COM-style collection: Add creates, appends and returns a new item.</summary>
    public partial class Colecao<TItem, TImpl> : IEnumerable<TItem> where TImpl : TItem, new()
    {
        private readonly List<TItem> _items = new List<TItem>();
        public TItem Add { get { TItem item = new TImpl(); _items.Add(item); return item; } }
        public int Count => _items.Count;
        public TItem this[int index] => _items[index];
        public void Clear() => _items.Clear();
        public void Remove(int index) => _items.RemoveAt(index);
        public IEnumerator<TItem> GetEnumerator() => _items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public partial interface IContaCorrente
    {
        string NumeroBanco { get; }
        string NomeBanco { get; }
        string NomeCedente { get; set; }
        string CodigoCarteira { get; set; }
        Colecao<IDocumentoCobranca, DocumentoCobranca> DocumentosCobranca { get; }
    }

    public partial class ContaCorrente : IContaCorrente
    {
        private string? _arquivoLicenca;

        /// <summary>The bank's licence file. The stand-in accepts none: setting one is refused.</summary>
        public string? ArquivoLicenca
        {
            get => _arquivoLicenca;
            set
            {
                if (string.IsNullOrEmpty(value)) { _arquivoLicenca = null; return; }
                throw new LicencaRecusadaException($"Arquivo de licença não aceito: [{value}].");
            }
        }

        // Filled from the licence file in the real component; empty here.
        public string NumeroBanco { get; private set; } = "";
        public string NomeBanco { get; private set; } = "";
        public string? NomeCarteira { get; private set; }
        public string? CabecalhoCodigoAgencia { get; private set; }
        public string? CabecalhoContaCorrente { get; private set; }
        public string? CabecalhoCodigoCedente { get; private set; }
        public string? CabecalhoOutroDadoConfiguracao1 { get; private set; }
        public string? CabecalhoOutroDadoConfiguracao2 { get; private set; }
        public string? MascaraCodigoAgencia { get; private set; }
        public string? MascaraContaCorrente { get; private set; }
        public string? MascaraCodigoCedente { get; private set; }
        public string MascaraNossoNumero { get; private set; } = "";
        public string? MascaraOutroDadoConfiguracao1 { get; private set; }
        public string? MascaraOutroDadoConfiguracao2 { get; private set; }
        public List<string>? LayoutsArquivoRemessa { get; private set; }
        public List<string>? LayoutsArquivoRetorno { get; private set; }
        public List<string>? LayoutsBoleto { get; private set; }
        public Colecao<ITipoDocumentoCobranca, TipoDocumentoCobranca>? TiposDocumentosCobranca { get; private set; }
        public Colecao<IAcaoCobrancaRemessa, AcaoCobrancaRemessa>? AcoesCobrancaRemessa { get; private set; }

        // The account's own settings.
        public string NomeCedente { get; set; } = "";
        public string CnpjCpfCedente { get; set; } = "";
        public string CodigoAgencia { get; set; } = "";
        public string NumeroContaCorrente { get; set; } = "";
        public string CodigoCedente { get; set; } = "";
        public string CodigoCarteira { get; set; } = "";
        public string OutroDadoConfiguracao1 { get; set; } = "";
        public string OutroDadoConfiguracao2 { get; set; } = "";
        public string LocalPagamento { get; set; } = "";
        public string InicioNossoNumero { get; set; } = "";
        public string FimNossoNumero { get; set; } = "";
        public string ProximoNossoNumero { get; set; } = "";

        public PadroesBoleto PadroesBoleto { get; } = new PadroesBoleto();
        public ArquivoCobranca ArquivoRemessa { get; } = new ArquivoCobranca();
        public ArquivoCobranca ArquivoRetorno { get; } = new ArquivoCobranca();
        public Colecao<IMeuDado, MeuDado> MeusDados { get; } = new Colecao<IMeuDado, MeuDado>();
        public Colecao<IDocumentoCobranca, DocumentoCobranca> DocumentosCobranca { get; } = new Colecao<IDocumentoCobranca, DocumentoCobranca>();
        public Colecao<IOcorrenciaCobranca, OcorrenciaCobranca> OcorrenciasCobranca { get; } = new Colecao<IOcorrenciaCobranca, OcorrenciaCobranca>();

        /// <summary>The slip's HTML, per document: rendered by the licensed engine, so refused here.</summary>
        public HtmlBoletos GeraHTMLBoleto => new HtmlBoletos(this);

        public void CalcularDadosBoletos() => SemLicenca();
        public void ImprimeBoletos() => SemLicenca();
        public void GravaArquivoRemessa() => SemLicenca();
        public void CarregaArquivosRetorno() => SemLicenca();

        internal void SemLicenca() =>
            throw new LicencaRecusadaException("Componente de cobrança sem arquivo de licença: operação não disponível.");
    }

    public partial class HtmlBoletos
    {
        private readonly ContaCorrente _conta;
        internal HtmlBoletos(ContaCorrente conta) { _conta = conta; }
        public string this[int index] { get { _conta.SemLicenca(); return ""; } }
    }

    public partial class LicencaRecusadaException : Exception
    {
        public LicencaRecusadaException(string message) : base(message) { }
    }

    public partial class ArquivoCobranca
    {
        public string Layout { get; set; } = "";
        public string Diretorio { get; set; } = "";
        public string Arquivo { get; set; } = "";
        public int Sequencia { get; set; }
    }

    public partial class PadroesBoleto
    {
        public string InstrucoesCaixa { get; set; } = "";
        public string Demonstrativo { get; set; } = "";
        public string IdentificacaoCedente { get; set; } = "";
        public PadroesBoletoImpresso PadroesBoletoImpresso { get; } = new PadroesBoletoImpresso();
        public PadroesBoletoEmail PadroesBoletoEmail { get; } = new PadroesBoletoEmail();
    }

    public partial class PadroesBoletoImpresso
    {
        public string ArquivoLogotipo { get; set; } = "";
        public string CaminhoImagensCodigoBarras { get; set; } = "";
        public string HTMLReciboPersonalizado { get; set; } = "";
        public string LayoutBoleto { get; set; } = "";
        public PadroesVersoBoleto PadroesVersoBoleto { get; } = new PadroesVersoBoleto();
    }

    public partial class PadroesVersoBoleto { public string HTMLVersoPersonalizado { get; set; } = ""; }

    public partial class PadroesBoletoEmail
    {
        public string LayoutBoletoEmail { get; set; } = "";
        public string URLLogotipo { get; set; } = "";
    }

    public partial interface IMeuDado { string Nome { get; set; } string Valor { get; set; } }
    public partial class MeuDado : IMeuDado { public string Nome { get; set; } = ""; public string Valor { get; set; } = ""; }

    public partial interface IEnderecoEmail { string Endereco { get; set; } string Nome { get; set; } }
    public partial class EnderecoEmail : IEnderecoEmail { public string Endereco { get; set; } = ""; public string Nome { get; set; } = ""; }

    public partial interface ITipoDocumentoCobranca { string Codigo { get; } string Nome { get; } }
    public partial class TipoDocumentoCobranca : ITipoDocumentoCobranca { public string Codigo { get; set; } = ""; public string Nome { get; set; } = ""; }

    public partial interface IAcaoCobrancaRemessa { string Codigo { get; } string Descricao { get; } }
    public partial class AcaoCobrancaRemessa : IAcaoCobrancaRemessa { public string Codigo { get; set; } = ""; public string Descricao { get; set; } = ""; }

    public partial interface IMotivoOcorrencia { string Codigo { get; } string Descricao { get; } }
    public partial class MotivoOcorrencia : IMotivoOcorrencia { public string Codigo { get; set; } = ""; public string Descricao { get; set; } = ""; }

    public partial interface IDadoOcorrencia { string Nome { get; } string ValorTexto { get; } double ValorNumerico { get; } }
    public partial class DadoOcorrencia : IDadoOcorrencia { public string Nome { get; set; } = ""; public string ValorTexto { get; set; } = ""; public double ValorNumerico { get; set; } }
}
