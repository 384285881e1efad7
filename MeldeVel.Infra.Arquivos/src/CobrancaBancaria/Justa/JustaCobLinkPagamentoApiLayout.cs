/*
 * Describes the Justa link-payment layout to the rest of the billing code. It gives the layout
 * code, bank code 10004, country BR, one boleto format, and a single carteira "Link" of type "L".
 * It also holds small fixed maps for document species, remittance actions and bank occurrences.
 * License properties come from JustaCobLinkPagamentoApiPropriedadeDaLicenca, which also supplies
 * ModalidadeDeBoleto.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.Justa.ApiLinkPagamento;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.Justa
{
    public class JustaCobLinkPagamentoApiLayout : ILayoutDeCobranca, ILayoutBancario
    {
        public JustaCobLinkPagamentoApiLayout()
        {
            PropriedadeDaLicenca = new JustaCobLinkPagamentoApiPropriedadeDaLicenca();
            Carteiras = new List<ICarteira>{new Carteira(){Codigo = "Link",Nome = "Justa Link de Pagamento API - Sem Remessa de Arquivo",Tipo = "L"}};
            FormatosDeBoleto = new List<string>{"10004_LinkPagamento"};
        }

        public string CodigoDoLayout => "10004_Link_API";

        public string DescricaoDoLayout => "Justa Link de Pagamento API - Sem Remessa de Arquivo";

        /// <summary>
        /// Expression-bodied members and the Obter methods build a new list or dictionary on every
        /// call, so changes a caller makes to the result are not kept. FormatosDeBoleto and
        /// Carteiras are built once in the constructor instead.
        /// </summary>
        public List<string> CodigosDeBanco => new List<string>(){ "10004" };

        public List<string> Paises => new List<string>{ "BR" };

        public int TipoLayout => EnumTipoLayoutGenerico.LayoutCobrancaRemessa.To<int>();

        public Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            return new Dictionary<string, string>{{"link","link"}};
        }

        public List<OcorrenciaBancaria> ObterOcorrenciaBancarias()
        {
            return new List<OcorrenciaBancaria>()
            {
                new OcorrenciaBancaria{Codigo = "00",Descricao = "link", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()},
            };
        }

        public List<string> FormatosDeBoleto { get; }
        
        public Dictionary<string, string> ObterAcoesRemessa()
        {
            return new Dictionary<string, string>(){{"01", "Link API Registro"}};
        }

        public Dictionary<string, string> ObterEspecieDocumento()
        {
            return new Dictionary<string, string>() { { "Link", "Link" } };
        }

        public IPropriedadeDaLicenca PropriedadeDaLicenca { get; }
        public List<ICarteira> Carteiras { get; }
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto => PropriedadeDaLicenca.ModalidadeDeBoleto;
    }
}
