// Stand-in for CobreBemX (see ContaCorrente.cs): a slip document of the account and an occurrence read from a bank's
// return file; they hold their values.
using System.Collections.Generic;

namespace CobreBemX
{
    public partial interface IDocumentoCobranca
    {
        string AcaoCobrancaRemessa { get; set; }
        string Aceite { get; set; }
        string AgenciaDebito { get; set; }
        string BairroSacado { get; set; }
        string CNPJSacado { get; set; }
        string CPFSacado { get; set; }
        string CepSacado { get; set; }
        string CidadeSacado { get; set; }
        string CodigoBaixaDevolucao { get; set; }
        string ContaCorrenteDebito { get; set; }
        string DataDocumento { get; set; }
        string DataLimiteDesconto { get; set; }
        string DataProcessamento { get; set; }
        string DataVencimento { get; set; }
        string EnderecoSacado { get; set; }
        string EstadoSacado { get; set; }
        string InstrucaoCobranca1 { get; set; }
        string InstrucaoCobranca2 { get; set; }
        string InstrucaoCobranca3 { get; set; }
        string LinhaDigitavel { get; set; }
        string Moeda { get; set; }
        string NomeSacado { get; set; }
        string NossoNumero { get; set; }
        string NumeroControle { get; set; }
        string NumeroDocumento { get; set; }
        string SacadorAvalista { get; set; }
        string TipoDocumentoCobranca { get; set; }
        bool BancoEmiteBoleto { get; set; }
        bool BancoGeraNossoNumero { get; set; }
        bool NaoGerarMensagemJuros { get; set; }
        bool NaoGerarMensagemMulta { get; set; }
        bool NaoGerarMensagemProtesto { get; set; }
        bool ProtestoDiasUteis { get; set; }
        int DiasProtesto { get; set; }
        int NumeroParcelaCarnet { get; set; }
        int ValorInstrucaoCobranca1 { get; set; }
        int ValorInstrucaoCobranca3 { get; set; }
        double PercentualDesconto { get; set; }
        double PercentualJurosDiaAtraso { get; set; }
        double PercentualMultaAtraso { get; set; }
        double QuantidadeMoeda { get; set; }
        double ValorAbatimento { get; set; }
        double ValorDesconto { get; set; }
        double ValorDocumento { get; set; }
        double ValorJurosDiaAtraso { get; set; }
        double ValorMultaAtraso { get; set; }
        double ValorOutrosAcrescimos { get; set; }
        PadroesBoleto PadroesBoleto { get; }
        Colecao<IMeuDado, MeuDado> MeusDados { get; }
        Colecao<IEnderecoEmail, EnderecoEmail> EnderecosEmailSacado { get; }
    }
    public partial class DocumentoCobranca : IDocumentoCobranca
    {
        public string AcaoCobrancaRemessa { get; set; } = "";
        public string Aceite { get; set; } = "";
        public string AgenciaDebito { get; set; } = "";
        public string BairroSacado { get; set; } = "";
        public string CNPJSacado { get; set; } = "";
        public string CPFSacado { get; set; } = "";
        public string CepSacado { get; set; } = "";
        public string CidadeSacado { get; set; } = "";
        public string CodigoBaixaDevolucao { get; set; } = "";
        public string ContaCorrenteDebito { get; set; } = "";
        public string DataDocumento { get; set; } = "";
        public string DataLimiteDesconto { get; set; } = "";
        public string DataProcessamento { get; set; } = "";
        public string DataVencimento { get; set; } = "";
        public string EnderecoSacado { get; set; } = "";
        public string EstadoSacado { get; set; } = "";
        public string InstrucaoCobranca1 { get; set; } = "";
        public string InstrucaoCobranca2 { get; set; } = "";
        public string InstrucaoCobranca3 { get; set; } = "";
        public string LinhaDigitavel { get; set; } = "";
        public string Moeda { get; set; } = "";
        public string NomeSacado { get; set; } = "";
        public string NossoNumero { get; set; } = "";
        public string NumeroControle { get; set; } = "";
        public string NumeroDocumento { get; set; } = "";
        public string SacadorAvalista { get; set; } = "";
        public string TipoDocumentoCobranca { get; set; } = "";
        public bool BancoEmiteBoleto { get; set; }
        public bool BancoGeraNossoNumero { get; set; }
        public bool NaoGerarMensagemJuros { get; set; }
        public bool NaoGerarMensagemMulta { get; set; }
        public bool NaoGerarMensagemProtesto { get; set; }
        public bool ProtestoDiasUteis { get; set; }
        public int DiasProtesto { get; set; }
        public int NumeroParcelaCarnet { get; set; }
        public int ValorInstrucaoCobranca1 { get; set; }
        public int ValorInstrucaoCobranca3 { get; set; }
        public double PercentualDesconto { get; set; }
        public double PercentualJurosDiaAtraso { get; set; }
        public double PercentualMultaAtraso { get; set; }
        public double QuantidadeMoeda { get; set; }
        public double ValorAbatimento { get; set; }
        public double ValorDesconto { get; set; }
        public double ValorDocumento { get; set; }
        public double ValorJurosDiaAtraso { get; set; }
        public double ValorMultaAtraso { get; set; }
        public double ValorOutrosAcrescimos { get; set; }
        public PadroesBoleto PadroesBoleto { get; } = new PadroesBoleto();
        public Colecao<IMeuDado, MeuDado> MeusDados { get; } = new Colecao<IMeuDado, MeuDado>();
        public Colecao<IEnderecoEmail, EnderecoEmail> EnderecosEmailSacado { get; } = new Colecao<IEnderecoEmail, EnderecoEmail>();
    }
    public partial interface IOcorrenciaCobranca
    {
        string Banco { get; }
        string CodigoOcorrencia { get; }
        string ContaCorrente { get; }
        string DataCredito { get; }
        string DataOcorrencia { get; }
        string NossoNumero { get; }
        string NumeroControle { get; }
        string NumeroDocumento { get; }
        bool Pagamento { get; }
        double ValorAbatimento { get; }
        double ValorCredito { get; }
        double ValorDesconto { get; }
        double ValorIOF { get; }
        double ValorJurosPago { get; }
        double ValorMultaPaga { get; }
        double ValorOutrosAcrescimos { get; }
        double ValorPago { get; }
        double ValorTaxaCobranca { get; }
        List<IMotivoOcorrencia> MotivosOcorrencia { get; }
        List<IDadoOcorrencia> DadosOcorrencia { get; }
    }
    public partial class OcorrenciaCobranca : IOcorrenciaCobranca
    {
        public string Banco { get; set; } = "";
        public string CodigoOcorrencia { get; set; } = "";
        public string ContaCorrente { get; set; } = "";
        public string DataCredito { get; set; } = "";
        public string DataOcorrencia { get; set; } = "";
        public string NossoNumero { get; set; } = "";
        public string NumeroControle { get; set; } = "";
        public string NumeroDocumento { get; set; } = "";
        public bool Pagamento { get; set; }
        public double ValorAbatimento { get; set; }
        public double ValorCredito { get; set; }
        public double ValorDesconto { get; set; }
        public double ValorIOF { get; set; }
        public double ValorJurosPago { get; set; }
        public double ValorMultaPaga { get; set; }
        public double ValorOutrosAcrescimos { get; set; }
        public double ValorPago { get; set; }
        public double ValorTaxaCobranca { get; set; }
        public List<IMotivoOcorrencia> MotivosOcorrencia { get; } = new List<IMotivoOcorrencia>();
        public List<IDadoOcorrencia> DadosOcorrencia { get; } = new List<IDadoOcorrencia>();
    }
}
