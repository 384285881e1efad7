/*
 * Describes the Daycoval CNAB 400 collection layout. The constructor fixes the layout code, bank
 * code 707, country, portfolio list and boleto formats. The document-type, occurrence and
 * remittance-action tables are not stored here. Each call fetches them from a private
 * TabelasDoBancoDycoval instance. ModalidadeDeBoleto is read through from the license-property
 * object. The remittance and return classes in this document set an instance as their
 * LayoutBancario, and the return reader also builds one to read the nosso numero mask.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDaycoval.Cnab400
{
    public class BancoDycovalCob400Layout : ILayoutDeCobranca, ILayoutBancario
    {
        private readonly TabelasDoBancoDycoval _tabelasDoBancoDycoval;
        public BancoDycovalCob400Layout()
        {
            _tabelasDoBancoDycoval = new TabelasDoBancoDycoval();
            PropriedadeDaLicenca = new BancoDycovalCobPropriedadeDaLicenca();

            // Portfolio codes are strings, so "09" keeps its leading zero and differs from "9".
            Carteiras = new List<ICarteira>
            {
                new Carteira{Codigo = "121",Nome = " Cobrança Registrada",Tipo = "1"},
                new Carteira{Codigo = "112",Nome = "Cobrança  - Carteira 112",Tipo  = "1"}
                ,new Carteira {Codigo = "109",Nome = "Cobrança  - Carteira 109",Tipo   = "1"}
                ,new Carteira {Codigo = "09",Nome = "Cobrança - Carteira 09",Tipo      = "1"}
            };

            FormatosDeBoleto = new List<string> { "707_Boleto", "707_BoletoLogoBancoRecibo", "707_BoletoComprovanteEntrega" };
        }

        public string CodigoDoLayout => "707_Cnab400";
        public string DescricaoDoLayout => "Banco Daycoval CNAB400";
        /// <summary>
        /// CodigosDeBanco and Paises build a new list on every read, so changing a returned list
        /// has no effect on later reads.
        /// </summary>
        public List<string> CodigosDeBanco => new List<string> { "707" };
        public List<string> Paises => new List<string> { "BR" };

        public int TipoLayout => EnumTipoLayoutGenerico.LayoutCobrancaRemessa.To<int>();

        public Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            return _tabelasDoBancoDycoval.ObterSiglaEspeciesDeDocumentos();
        }

        public List<OcorrenciaBancaria> ObterOcorrenciaBancarias()
        {
            return _tabelasDoBancoDycoval.OcorrenciaBancarias();
        }

        public List<string> FormatosDeBoleto { get; }

        public Dictionary<string, string> ObterAcoesRemessa()
        {
            return _tabelasDoBancoDycoval.ObterAcoesDaRemessa();
        }

        public Dictionary<string, string> ObterEspecieDocumento()
        {
            return _tabelasDoBancoDycoval.ObterEspeciesDeDocumentos();
        }

        public IPropriedadeDaLicenca PropriedadeDaLicenca { get; }
        public List<ICarteira> Carteiras { get; }
        /// <summary>
        /// Not stored here. It reads whatever the license-property object currently returns.
        /// </summary>
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto => PropriedadeDaLicenca.ModalidadeDeBoleto;
    }

}
