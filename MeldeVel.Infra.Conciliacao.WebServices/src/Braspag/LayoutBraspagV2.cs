using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;
using System.Collections.Generic;

namespace MeldeVel.Infra.Conciliacao.WebServices.ConciliacaoDeCartao.Braspag {

  /// <summary>
  /// Settings for the Braspag gateway: it is reached through its web service with user and
  /// password, and no extra authentication keys are used.
  /// </summary>
  public class LayoutBraspagV2 : ILayoutDeConciliacaoDeCartao {
    private readonly TabelasDaBraspag _tabelasDaBraspag;

    public LayoutBraspagV2() {
      TipoDeConciliacao = TipoDeConciliacao.Braspag;
      // DllCnab tells the host program how this layout gets its data.
      TipoDeComunicacao = TipoDeComunicacaoGenerico.DllCnab;
      _tabelasDaBraspag = new TabelasDaBraspag();
    }

    /// <summary>
    ///   Código do Layout utilizado na VALIDAÇÃO da String e somente para esse fim.
    /// </summary>
    public string CodigoDoLayout => "V2.0";

    public string DescricaoDoLayout => "Pagamentos Versão V2";

    /// <summary>
    /// Operator code written into the header of each reconciliation.
    /// </summary>
    public string OperadoraCodigo => "005";

    public TipoDeConciliacao TipoDeConciliacao { get; set; }

    public List<BandeiraCartao> ObterBandeiras() {
      return _tabelasDaBraspag.ObterBandeiras();
    }

    public List<ProdutoDoCartao> ObterProdutos() {
      return _tabelasDaBraspag.ObterProdutos();
    }

    public List<StatusDoCreditoCartao> ObterStatusDeCredito() {
      return _tabelasDaBraspag.ObterStatusDoCredito();
    }

    public List<MotivoAjusteCartao> ObterMotivosDeAjustes() {
      return _tabelasDaBraspag.ObterMotivosDeAjuste();
    }

    public List<TipoTransacaoCartao> ObterTipoDeTransacao() {
      return _tabelasDaBraspag.ObterTipoDeTransacao();
    }

    public List<TipoAjusteCartao> ObterTipoDeAjuste() {
      return _tabelasDaBraspag.ObterTipoDeAjuste();
    }

    public List<TipoMotivoAjusteCartao> ObterRelacaoDeMotivoDeAjusteETipoDeAjuste() {
      return _tabelasDaBraspag.ObterRelacaoDeMotivoDeAjusteETipoDeAjuste();
    }

    public List<TipoCapturaCartao> ObterTipoDeCaptura() {
      return _tabelasDaBraspag.ObterTipoDeCaptura();
    }

    public Dictionary<string, string> ObterOperadoras() {
      return _tabelasDaBraspag.ObterOperadoras();
    }

    /// <summary>
    ///   endereço por onde será possível obter as informações do web service.
    /// </summary>
    /// <returns></returns>
    public string ObterWsBaseUri() {
      // Fixed address. HabilitaWsBaseUrl is false, so the user cannot edit it.
      return "https://reconciliation.braspag.com.br/WebServices/ReconciliationFilesWebService.asmx";
    }

    /// <summary>
    ///   Tipo de comunicação que a DLL suporta, ou seja, se a DLL obtém as informações pelo web service,
    ///   diretamente de arquivos em um diretório ou ainda de ambos. Esta informação é para que o EXE se comporte de forma
    ///   adequada para cada um dos tipos.
    /// </summary>
    public TipoDeComunicacaoGenerico TipoDeComunicacao { get; }

    /// <summary>
    ///   Para indicar se o web service precisa de autorizaçao, normalmente é preenchido quando o web service é um JSON REST
    /// </summary>
    public bool HabilitaChaveAutenticacao1 => false;

    /// <summary>
    ///   Quando a chave de autenticação for senha, para que o sistema trate de modo especial a exibição da chave.
    /// </summary>
    public bool ChaveAutenticacao1EhSenha => false;

    /// <summary>
    /// The labels stay empty because every authentication key is disabled.
    /// </summary>
    public string LabelChaveAutenticacao1 => "";
    public bool HabilitaChaveAutenticacao2 => false;
    public bool ChaveAutenticacao2EhSenha => false;
    public string LabelChaveAutenticacao2 => "";
    public bool HabilitaChaveAutenticacao3 => false;
    public bool ChaveAutenticacao3EhSenha => false;
    public string LabelChaveAutenticacao3 => "";

    /// <summary>
    ///   Para indicar se o web service precisa de usuario e senha
    /// </summary>
    public bool HabilitaWsUsuario => true;

    public bool HabilitaWsSenha => true;

    public bool HabilitaSolicitarAutorizacao => false;
    public bool HabilitaWsBaseUrl => false;

    /// <summary>
    /// No template, since nothing is read from files in a directory.
    /// </summary>
    public string TemplateNomeArquivo => "";
  }

}
