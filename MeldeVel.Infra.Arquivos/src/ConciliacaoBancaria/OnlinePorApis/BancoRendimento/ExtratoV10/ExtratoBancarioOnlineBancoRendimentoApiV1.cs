/*
 * Describes the statement integration for bank code 633 as fixed configuration: identifiers, which
 * connection fields a settings screen shows and how they are labelled, the production and test
 * service endpoints, the communication type and the output file-name template. Every property
 * returns a constant except the two lists, which start empty and are set from outside.
 * ObterCategorias supplies the debit and credit categories used for reconciliation.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.Infra.Tipos.TiposDeComunicacao;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.OnlinePorApis.BancoRendimento.ExtratoV10
{
    public class ExtratoBancarioOnlineBancoRendimentoApiV1 : IExtratoBancarioOnlineApi
    {
        /// <summary>
        /// Both lists start empty, never null, so callers can add to them or replace them without a
        /// null check.
        /// </summary>
        public ExtratoBancarioOnlineBancoRendimentoApiV1()
        {
            ParametrosApi = new List<IParametroApi>();
            ContasApi = new List<ContasApi>();
        }

        public string CodigoApi => "633_EXTR_V1.0";
        public string DescricaoApi => "Banco Rendimento Extrato Online V1.0";
        public string BancoCodigo => "633";
        public string Pais => "BR";

        public bool ExibirUriToken => false;
        public string LabelUriToken => "URL do Token";
        public string UriToken => " ";
        public string UriTokenTeste => "";

        public bool ExibirUriRegistro => true;
        public string LabelUriRegistro => "URL de Extrato Bancario";
        public string UriRegistro => "https://www.rendimentonline.com.br/Servicos/Extrato.svc?wsdl";
        public string UriRegistroTeste => "https://sandbox.rendimento.com.br/rol/Servicos/Extrato.svc?wsdl";
        public bool ExibirToken => false;
        public string LabelToken => "Token";

        /// <summary>
        /// All three authentication fields are enabled and flagged as secret, even though the
        /// second and third are labelled as agency and account; the communicator in this folder
        /// sends only the first one to the service.
        /// </summary>
        public bool HabilitaChaveAutenticacao1 => true;
        public bool ChaveAutenticacao1EhSenha => true;
        public string LabelChaveAutenticacao1 => "Chave de Autenticação";

        public bool HabilitaChaveAutenticacao2 => true;
        public bool ChaveAutenticacao2EhSenha => true;
        public string LabelChaveAutenticacao2 => "Agencia";

        public bool HabilitaChaveAutenticacao3 => true;
        public bool ChaveAutenticacao3EhSenha => true;
        public string LabelChaveAutenticacao3 => "Conta Bancária";

        public bool ExibirGravarValidadeToken => false;

        public bool HabilitaCertificado => false;
        public string LabelCertificado => "Certificado Digital";

        public TipoDeComunicacaoEnum TipoDeComunicacao => TipoDeComunicacaoEnum.WebService;

        /// <summary>
        /// The placeholders are filled by plain text replacement, as the Santander processor does
        /// with BancoCodigo, CodigoApi and DataInicial formatted as yyyyMMdd.
        /// </summary>
        public string TemplateNomeArquivo => "ExtratoBancario-{BancoCodigo}-{Layout}-{DataOperacao}.xml";

        /// <summary>
        /// Builds a new list on each call, so callers may change it freely; codes 0, 1 and 2 map to
        /// not informed, credit and debit.
        /// </summary>
        public List<CategoriaConciliacao> ObterCategorias()
        {
            var lista = new List<CategoriaConciliacao>() {
                new CategoriaConciliacao{Codigo = "0", Descricao = "Não Informado",  Situacao = ExtratoTipoDebitoCreditoEnum.NaoInformado.To<int>()},
                new CategoriaConciliacao{Codigo = "1", Descricao = "Crédito",  Situacao = ExtratoTipoDebitoCreditoEnum.Credito.To<int>()},
                new CategoriaConciliacao{Codigo = "2", Descricao = "Debito",  Situacao = ExtratoTipoDebitoCreditoEnum.Debito.To<int>()},
            };
            return lista;
        }

        public List<IParametroApi> ParametrosApi { get; set; }
        public List<ContasApi> ContasApi { get; set; }
    }
}
