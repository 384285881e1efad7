/*
 * Exposes a bank-code 237 collection layout to the rest of the program through ILayoutDeCobranca
 * and ILayoutBancario. Identity values come from fixed getters. The constructor builds the tables
 * object, the license properties, the wallet list and the boleto format list once per instance.
 * Each Obter method forwards to that single tables object.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400;
using MeldeVel.Infra.Arquivos.Layouts;
using static MeldeVel.Infra.Tipos.Extensoes.ConvertExtentions;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.LanroDex
{
    public class BancoBradescoCob400LayoutValriNo : ILayoutDeCobranca, ILayoutBancario
    {
        private readonly TabelasDoBancoBradescoCob400 _tabelasDoBancoBradesco;


        /// <summary>
        /// Builds everything the get-only properties return. Each instance therefore offers one
        /// wallet, code '001', and three boleto format names.
        /// </summary>
        public BancoBradescoCob400LayoutValriNo()
        {
            _tabelasDoBancoBradesco = new TabelasDoBancoBradescoCob400();
            PropriedadeDaLicenca = new BancoBradescoCobPropriedadeDaLicenca();
            Carteiras = new List<ICarteira>
            {
                new Carteira
                {
                    Codigo = "001",
                    Nome = "Banco NA Fomento como Correspondente Bradesco "
                        + " - Cobrança Registrada",
                    Tipo = "1",
                },
            };
            FormatosDeBoleto = new List<string>()
            {
                "237_Boleto",
                "237_BoletoComprovanteEntrega",
                "237_BoletoLogoBancoRecibo"
            };
        }

        public string CodigoDoLayout { get { return "237_LANRODEX"; } }
        public string DescricaoDoLayout { get { return "Banco NA Fomento como Correspondente Bradesco CNAB400"; } }
        /// <summary>
        /// CodigosDeBanco and Paises build a new list on every read, so changing a returned list
        /// doesn't affect later reads. FormatosDeBoleto and Carteiras instead return the same
        /// constructor-built list each time.
        /// </summary>
        public List<string> CodigosDeBanco { get { return new List<string>() { "237" }; } }
        public List<string> Paises { get { return new List<string>() { "BR" }; } }
        /// <summary>
        /// Reports the layout type by converting the LayoutCobrancaRemessa enum member with the
        /// To&lt;int&gt; extension.
        /// </summary>
        public int TipoLayout { get { return EnumTipoLayoutGenerico.LayoutCobrancaRemessa.To<int>(); } }

        public Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            return _tabelasDoBancoBradesco.ObterSiglaEspeciesDeDocumentos();
        }
        public List<OcorrenciaBancaria> ObterOcorrenciaBancarias()
        {
            return _tabelasDoBancoBradesco.OcorrenciaBancarias();
        }

        public List<string> FormatosDeBoleto { get; }
        public Dictionary<string, string> ObterAcoesRemessa()
        {
            return _tabelasDoBancoBradesco.ObterAcoesDaRemessa();
        }
        public Dictionary<string, string> ObterEspecieDocumento()
        {
            return _tabelasDoBancoBradesco.ObterEspeciesDeDocumentos();
        }

        public IPropriedadeDaLicenca PropriedadeDaLicenca { get; }
        public List<ICarteira> Carteiras { get; }
        /// <summary>
        /// Read through PropriedadeDaLicenca on each access rather than stored here, so it reflects
        /// that object's value at the time of the call.
        /// </summary>
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto => PropriedadeDaLicenca.ModalidadeDeBoleto;
    }
}
