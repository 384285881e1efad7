/*
 * Holds the bodies of Assertiva API answers as plain property bags: a token from the
 * client-credentials call, an error body, and the success answers of the score and localize
 * queries. Both success answers share CabecalhoAssertivaApiV30 and keep the raw body in
 * JsonDeRetorno, while their data hangs under Resposta; the localize answer also puts registration
 * data beside Resposta. Dates, documents, coordinates and some amounts are kept as strings, so any
 * parsing is left to the code that reads them.
 */
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.AdministracoesDeCredito.OnlineApis.Assertiva.V30
{
    /// <summary>
    /// Token response of the Assertiva API (client credentials).
    /// </summary>
    public class TokenAssertivaV3
    {
        /// <summary>
        /// These lowercase, underscored names differ from the PascalCase used elsewhere in this
        /// file; renaming them changes the names any name-based mapping looks for.
        /// </summary>
        public string access_token { get; set; }
        public string token_type { get; set; }
        /// <summary>
        /// Lifetime in seconds.
        /// </summary>
        public int expires_in { get; set; }
    }

    /// <summary>
    /// Error body of the Assertiva API; ErroToken marks a refused token (401), which the caller renews.
    /// </summary>
    public class RetornoErroAssertivaApiV30
    {
        public string Codigo { get; set; }
        /// <summary>
        /// message is lowercase while Codigo and ErroToken are PascalCase, so keep the casing as it
        /// is when editing.
        /// </summary>
        public string message { get; set; }
        /// <summary>
        /// A plain bool, false unless set, so an error body without it is not taken as a token
        /// refusal.
        /// </summary>
        public bool ErroToken { get; set; }
    }

    /// <summary>
    /// Header every Assertiva answer carries.
    /// </summary>
    public class CabecalhoAssertivaApiV30
    {
        public string Funcionalidade { get; set; }
        public string Produto { get; set; }
        public string Protocolo { get; set; }
        public string DataHora { get; set; }
        /// <summary>
        /// Only the Acoes flag of Entrada is modelled here.
        /// </summary>
        public EntradaAssertivaApiV30 Entrada { get; set; }
    }

    public class EntradaAssertivaApiV30
    {
        public bool Acoes { get; set; }
    }

    /// <summary>
    /// Answer of the score query (/score/v3). JsonDeRetorno keeps the raw body.
    /// </summary>
    public class RetornoSucessoAssertivaScoreApiV30
    {
        public CabecalhoAssertivaApiV30 Cabecalho { get; set; }
        public RespostaScoreAssertivaApiV30 Resposta { get; set; }
        public string JsonDeRetorno { get; set; }
    }

    public class RespostaScoreAssertivaApiV30
    {
        /// <summary>
        /// The amounts are wrapped in ValorAssertivaApiV30, so reading one takes two null checks:
        /// the wrapper, then its nullable Valor.
        /// </summary>
        public ValorAssertivaApiV30 RendaPresumida { get; set; }
        public ValorAssertivaApiV30 FaturamentoEstimado { get; set; }
        public ScoreAssertivaApiV30 Score { get; set; }
        /// <summary>
        /// These three lists sit one level down, under List of ListaAssertivaApiV30; the wrapper
        /// and its List may each be null.
        /// </summary>
        public ListaAssertivaApiV30<ProtestoAssertivaApiV30> ProtestosPublicos { get; set; }
        public ListaAssertivaApiV30<DebitoAssertivaApiV30> RegistrosDebitos { get; set; }
        public ListaAssertivaApiV30<ConsultaAssertivaApiV30> UltimasConsultas { get; set; }
    }

    public class ValorAssertivaApiV30
    {
        /// <summary>
        /// Nullable, so an absent amount stays null instead of reading as 0.
        /// </summary>
        public decimal? Valor { get; set; }
    }

    public class ScoreAssertivaApiV30
    {
        public string Classe { get; set; }
        /// <summary>
        /// Pontos is a plain int, so an unset score reads as 0 and cannot be told from a real zero.
        /// </summary>
        public int Pontos { get; set; }
        public FaixaAssertivaApiV30 Faixa { get; set; }
    }

    public class FaixaAssertivaApiV30
    {
        public string Titulo { get; set; }
        public string Descricao { get; set; }
    }

    public class ListaAssertivaApiV30<T>
    {
        public List<T> List { get; set; }
    }

    public class ProtestoAssertivaApiV30
    {
        public string Data { get; set; }
        /// <summary>
        /// Unlike ValorAssertivaApiV30.Valor, this decimal is not nullable, so a missing amount
        /// reads as 0.
        /// </summary>
        public decimal Valor { get; set; }
        public string Uf { get; set; }
        public string Cidade { get; set; }
        public string Cartorio { get; set; }
    }

    public class DebitoAssertivaApiV30
    {
        public string Contrato { get; set; }
        public string TipoDebito { get; set; }
        public string DataInclusao { get; set; }
        public string DataVencimento { get; set; }
        public decimal Valor { get; set; }
        public string Uf { get; set; }
        public string Cidade { get; set; }
        public string Credor { get; set; }
    }

    public class ConsultaAssertivaApiV30
    {
        public string DataOcorrencia { get; set; }
        public string Consultante { get; set; }
    }

    /// <summary>
    /// Answer of the localize query (/localize/v3/cpf or /cnpj). JsonDeRetorno keeps the raw body.
    /// </summary>
    public class RetornoSucessoAssertivaLocalizeApiV30
    {
        public CabecalhoAssertivaApiV30 Cabecalho { get; set; }
        /// <summary>
        /// DadosCadastrais sits beside Resposta, not inside it as the score answer's data does.
        /// </summary>
        public DadosCadastraisAssertivaApiV30 DadosCadastrais { get; set; }
        public RespostaLocalizeAssertivaApiV30 Resposta { get; set; }
        public string JsonDeRetorno { get; set; }
    }

    /// <summary>
    /// Registration data; dates come as text (ddMMyyyy once symbols are removed).
    /// </summary>
    public class DadosCadastraisAssertivaApiV30
    {
        public string Cnpj { get; set; }
        public string Cpf { get; set; }
        public string Nome { get; set; }
        public string RazaoSocial { get; set; }
        public string NomeFantasia { get; set; }
        public string DataAbertura { get; set; }
        public string DataNascimento { get; set; }
        public string DataSituacaoCadastral { get; set; }
        /// <summary>
        /// Idade, IdadeEmpresa and QuantidadeFuncionarios are non-nullable ints, so a missing
        /// figure reads as 0; person and company fields live side by side in this one type.
        /// </summary>
        public int Idade { get; set; }
        public int IdadeEmpresa { get; set; }
        public string PorteEmpresa { get; set; }
        public string SituacaoCadastral { get; set; }
        public string NaturezaJuridica { get; set; }
        public int QuantidadeFuncionarios { get; set; }
        public string Site { get; set; }
        public string Rg { get; set; }
        public string UfRg { get; set; }
        public string Sexo { get; set; }
        public string Signo { get; set; }
        /// <summary>
        /// ObitoProvavel, Ppe and Rejeitar are bools, false unless set.
        /// </summary>
        public bool ObitoProvavel { get; set; }
        public bool Ppe { get; set; }
        public bool Rejeitar { get; set; }
        public string MaeNome { get; set; }
        public string MaeCpf { get; set; }
        public string MaeDataNascimento { get; set; }
        public string Cnae { get; set; }
        public string CnaeGrupo { get; set; }
        public string CnaeSubgrupo { get; set; }
        public string CnaeDescricao { get; set; }
    }

    public class RespostaLocalizeAssertivaApiV30
    {
        /// <summary>
        /// These lists are plain List&lt;T&gt;, not wrapped in ListaAssertivaApiV30 as in the score
        /// answer, so they are read directly.
        /// </summary>
        public List<HistoricoProfissionalAssertivaApiV30> PossivelHistoricoProfissional { get; set; }
        public List<EnderecoAssertivaApiV30> Enderecos { get; set; }
        public List<SocioAssertivaApiV30> Socios { get; set; }
        public List<EmpresaAssertivaApiV30> ParticipacoesEmpresas { get; set; }
        /// <summary>
        /// One object that splits numbers into Fixos and Moveis lists, each of which may be null.
        /// </summary>
        public TelefonesAssertivaApiV30 Telefones { get; set; }
        public List<EmailAssertivaApiV30> Emails { get; set; }
        public List<CnaeAssertivaApiV30> CnaesSecundarias { get; set; }
    }

    public class HistoricoProfissionalAssertivaApiV30
    {
        public string Cnpj { get; set; }
        public string RazaoSocial { get; set; }
        public string Setor { get; set; }
        public string CboDescricao { get; set; }
        public string FaixaSalarial { get; set; }
        public string RendaEstimada { get; set; }
    }

    public class EnderecoAssertivaApiV30
    {
        public string TipoLogradouro { get; set; }
        public string Logradouro { get; set; }
        public string Numero { get; set; }
        public string Complemento { get; set; }
        public string Bairro { get; set; }
        public string Cidade { get; set; }
        public string Uf { get; set; }
        public string Cep { get; set; }
        /// <summary>
        /// Latitude and Longitude are strings, so no numeric format or range is enforced here.
        /// </summary>
        public string Latitude { get; set; }
        public string Longitude { get; set; }
    }

    public class SocioAssertivaApiV30
    {
        public string Documento { get; set; }
        public string NomeOuRazaoSocial { get; set; }
        public string DataEntrada { get; set; }
    }

    public class EmpresaAssertivaApiV30
    {
        public string Cnpj { get; set; }
        public string RazaoSocial { get; set; }
        public string Cargo { get; set; }
        public string DataEntrada { get; set; }
    }

    public class TelefonesAssertivaApiV30
    {
        public List<TelefoneAssertivaApiV30> Fixos { get; set; }
        public List<TelefoneAssertivaApiV30> Moveis { get; set; }
    }

    public class TelefoneAssertivaApiV30
    {
        public string Numero { get; set; }
        public string Relacao { get; set; }
        public bool NaoPerturbe { get; set; }
        public string UltimoContato { get; set; }
        /// <summary>
        /// A list of flag pairs rather than one pair, so a number may carry several entries.
        /// </summary>
        public List<AplicativoAssertivaApiV30> Aplicativos { get; set; }
    }

    public class AplicativoAssertivaApiV30
    {
        public bool WhatsApp { get; set; }
        public bool WhatsAppBusiness { get; set; }
    }

    public class EmailAssertivaApiV30
    {
        public string Email { get; set; }
    }

    public class CnaeAssertivaApiV30
    {
        /// <summary>
        /// Mirrors Cnae, CnaeGrupo and CnaeDescricao of the registration data, as three strings per
        /// secondary entry.
        /// </summary>
        public string Cnae { get; set; }
        public string Grupo { get; set; }
        public string Descricao { get; set; }
    }
}
